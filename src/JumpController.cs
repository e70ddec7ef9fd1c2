/*
 * Turns presses on this object's collider into the player's jump flags, and ignores them while the
 * player is dead.
 */
using UnityEngine;

public class JumpController : MonoBehaviour {

    PlayerController player;

	// Use this for initialization
	void Start () {
        player = FindObjectOfType<PlayerController>();
    }
	
	// Update is called once per frame
	void Update () {
    }
    void OnMouseDown()
    {
        if (!player.isDead) {
            player.jumpBtn = true;
            player.jumpBtnDown = true;
        }
        
    }

    void OnMouseUp()
    {
        if (!player.isDead)
        {
            player.jumpBtnDown = false;
            // Release clears only the held flag and zeroes jumpTimeCounter; jumpBtn stays set for
            // the player to consume.
            player.jumpTimeCounter = 0f;
        }
    }
}

/*
 * Makes the camera follow the player along x only. Each frame it shifts by however far the player
 * moved horizontally since the last frame, and leaves its own y and z unchanged.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

    public PlayerController player;
    private Vector3 lastPlayerPosition;
    private float distanceToMove;
	// Use this for initialization
	void Start () {
        player = FindObjectOfType<PlayerController>();
        lastPlayerPosition = player.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        distanceToMove = player.transform.position.x - lastPlayerPosition.x;
        transform.position = new Vector3(transform.position.x + distanceToMove, transform.position.y, transform.position.z);

        // Saving the position after the move means the next frame applies only new motion.
        lastPlayerPosition = player.transform.position;
    }
}

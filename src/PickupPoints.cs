/*
 * Awards scoreToGive when an object named "player" enters this trigger, then deactivates the
 * pickup, which frees it for its pool, and plays a shared coin sound.
 */
using UnityEngine;

public class PickupPoints : MonoBehaviour {

    public int scoreToGive;
    private ScoreManager sc;
    private AudioSource coinSound;
    // Use this for initialization
    void Start () {
        sc = FindObjectOfType<ScoreManager>();
        // The sound plays from a separate scene object, so deactivating this pickup does not cut
        // it off.
        coinSound = GameObject.Find("coin_pickup").GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D other) {
		if ("player" == other.gameObject.name) {
            sc.addPoints(scoreToGive);
            gameObject.SetActive(false);
            coinSound.Play();
        }
    }
}

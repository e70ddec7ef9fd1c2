using UnityEngine;

public class SlideController : MonoBehaviour {

	private PlayerController player;

	// Use this for initialization
	void Start () {

		player = FindObjectOfType<PlayerController> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Input is ignored once dead, so slideBtn keeps its last value.
	/// </summary>
	void OnMouseDown()
	{

		if (player.isDead == false) {
				
			player.slideBtn = true;
				
		}
	}
	void OnMouseUp()
	{
			
		if (player.isDead == false) {
				
			player.slideBtn = false;
				
		}
	}
}

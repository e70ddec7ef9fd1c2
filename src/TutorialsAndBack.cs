/*
 * Loads the tutorial or main menu scene by name, replacing the current scene.
 */
using UnityEngine;

public class TutorialsAndBack : MonoBehaviour {

	public void ToTutorials(){

		Application.LoadLevel ("tutorial");

	}


	public void ToMainMenu(){

		Application.LoadLevel("MainMenu");

	}
	
}

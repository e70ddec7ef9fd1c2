/*
 * Each method replaces the current scene with a named tutorial scene, one per language, through
 * Application.LoadLevel.
 */
using UnityEngine;

public class LanguageChangeController : MonoBehaviour {

	public void ToEnglish()
    {
        Application.LoadLevel("tutorial");
    }
    public void ToRussian()
    {
        Application.LoadLevel("tutorial_ru");
    }
    public void ToKorean()
    {
        Application.LoadLevel("tutorial_kr");
    }
}

/*
 * Button handlers for the pause screen. Each one hides the banner held by MenuButtonController,
 * then resumes play, returns to the main menu, or restarts through GameManager. Start looks up
 * both helpers, and every handler depends on it having run.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class PauseDeathScreen : MonoBehaviour {

    GameManager gm;
    MenuButtonController mbc;

    public void ContinuePlay()
    {
        PauseBtn pauseBtn = FindObjectOfType<PauseBtn>();
        pauseBtn.pds.gameObject.SetActive(false);
        if (mbc.bv != null)
        {
            mbc.bv.Hide();
        }
        // Undoes the timeScale of 0 that was set when pausing.
        Time.timeScale = 1;
    }

    public void QuitToMainMenu()
    {
        if (mbc.bv != null)
        {
            mbc.bv.Hide();
        }
        Time.timeScale = 1;
        Application.LoadLevel("MainMenu");
    }

    public void RestartGame()
    {
        if (mbc.bv != null)
        {
            mbc.bv.Hide();
        }
        gm.RestartGame();
    }

    // Use this for initialization
    void Start () {
        mbc = FindObjectOfType<MenuButtonController>();
        gm = FindObjectOfType<GameManager>();
	}
}

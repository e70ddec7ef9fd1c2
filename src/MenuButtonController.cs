using UnityEngine;
using GoogleMobileAds.Api;

public class MenuButtonController : MonoBehaviour {

    //bv is public since PauseDeathScreen needs to call bv.Hide()
    public BannerView bv;
    AdMobController admob;

    //if button == 0 startbutton
    //if button == 1 quit button
    public int button;

	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {
	}

    private void OnGUI()
    {
    }

    /// <summary>
    /// Button 0 starts the game and 1 quits. Button 3 opens the pause screen with a banner and
    /// freezes time. Button 2 does nothing.
    /// </summary>
    void OnMouseUp()
    {
        if (button == 0)
        {
            Application.LoadLevel("Running");
        }
        else if (button == 1)
        {
            Application.Quit();
        }
        else if (button == 2 ||button == 3)
        {
            if(button == 3)
            {
                admob = FindObjectOfType<AdMobController>();
                // A new banner is requested on each pause and the last one destroyed.
                // PauseDeathScreen reads bv to hide it.
                if (bv != null)
                {
                    bv.Destroy();
                }
                bv = admob.RequestBanner();
                PauseBtn pauseBtn = FindObjectOfType<PauseBtn>();
                pauseBtn.pds.gameObject.SetActive(true);
                if (bv != null)
                {
                    bv.Show();
                }
                // Freezes scaled time until a pause-screen action sets it back to 1.
                Time.timeScale = 0;
            }
        }
    }

    public void StartGame() {
        Application.LoadLevel("Running");
    }

    public void QuitGame() {
        Application.Quit();
    }
}

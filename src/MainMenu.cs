/*
 * Runs the main menu: it swaps the menu, level-select and exit panels, keeps music and ad settings
 * in PlayerPrefs and starts gameplay. LevelSelection stores the chosen level in the static Level,
 * which gameplay scripts read after the delayed scene load. Button clicks arrive as strings
 * through Buttons. A static flag set outside this class triggers the rewarded-video unlock on the
 * next Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{

    public GameObject MenuPenal,more,watch_pay;
    public GameObject LevelSelection1;
    public GameObject ExitPenal;
    public GameObject Loading;
    /// <summary>
    /// Chosen level, counted from 1; static so it survives the scene load and can be read by the
    /// gameplay scripts.
    /// </summary>
    public static int Level;
	public GameObject musicOn;
	public GameObject musicOff;
	public static bool IsMusicOn;
   public static string LevelName = null;


	public GameObject _removeAdds, _unlockLevels;



	/// <summary>
	/// Set outside this class after a rewarded video; Update consumes it once and clears it.
	/// </summary>
	public static bool isRewardedVideoComplete;

 
    void Start()
    {

		// An Adds value of 0, which is also what a missing key reads as, means ads are still on; 1
		// hides the remove-ads button.
		if (PlayerPrefs.GetInt ("Adds") == 0) {
			AdsManager.Instance.showBanner ();
			AdsManager.Instance.hideBanner1 ();
		}

		if (PlayerPrefs.GetInt ("Adds", 0) == 1) {
			_removeAdds.SetActive (false);
		}

		// From levelsp 14 upward, the unlock-levels offer is hidden.
		if (PlayerPrefs.GetInt ("levelsp") >= 14) {
			_unlockLevels.SetActive (false);
		}
	


		// Clears the freeze left by the gameplay win, so Invoke delays such as the scene loads
		// below run again.
		Time.timeScale = 1;
		if (GamePlay.isnext) {
			LevelSelection1.SetActive (true);
			MenuPenal.SetActive (false);

		}

       
		// A music value of 0, the default for a missing key, means on; pausing AudioListener mutes
		// all audio when music is off.
		IsMusicOn = PlayerPrefs.GetInt ("music") == 0 ? true : false;
		if (IsMusicOn) {
			musicOn.SetActive (true);
			musicOff.SetActive (false);
			AudioListener.pause = false;
        }
		else {
			musicOn.SetActive (false);
			musicOff.SetActive (true);
			AudioListener.pause = true;
        }

    }

    void Update()
    {
		// Polled every frame because the flag is static and set elsewhere; clearing it right away
		// keeps one video from unlocking more than one level.
		if (isRewardedVideoComplete == true) {
			CashAfterRewardedVideo();
			isRewardedVideoComplete = false;//set it back to false
		}


		// Escape steps back: level select goes to the menu, the menu goes to the exit panel (with
		// ads when not removed), and the exit panel returns to the menu.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			
			if (LevelSelection1.activeSelf) {
				MenuPenal.SetActive (true);
				LevelSelection1.SetActive (false);
			
				ExitPenal.SetActive (false);

			}
			else if (MenuPenal.activeSelf && !ExitPenal.activeSelf) {
				MenuPenal.SetActive (false);
				LevelSelection1.SetActive (false);
			
				ExitPenal.SetActive (true);
				if (PlayerPrefs.GetInt ("Adds", 0) == 0) {
					AdsManager.Instance.showBanner (); 
					AdsManager.Instance.Levelquit ();
				}
				
			} else if (ExitPenal.activeSelf) {
				MenuPenal.SetActive (true);
				LevelSelection1.SetActive (false);
			
				ExitPenal.SetActive (false);
			}

		}
    }


    void LoadGamePlay()
    {
        Application.LoadLevel("GamePlay");
    }
    void LoadMainMenu()
    {
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Each name is checked in its own if; a name that matches none does nothing.
    /// </summary>
    public void Buttons(string buttonName)
    {
       
        if (buttonName == "play")
        {
            MenuPenal.SetActive(false);
            LevelSelection1.SetActive(true);

            ExitPenal.SetActive(false);


        }

        if(buttonName == "rateus")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.offroad.us.army.transport");
        }

        if (buttonName == "exit")
        {

			if (PlayerPrefs.GetInt ("Adds") == 0) {
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.Levelquit ();

			}
            MenuPenal.SetActive(false);
			LevelSelection1.SetActive (false);
			
            ExitPenal.SetActive(true);

        }

        if(buttonName == "yes")
        {
            Application.Quit();
        }

        if (buttonName == "no")
        {
            MenuPenal.SetActive(true);
			
            ExitPenal.SetActive(false);
        }

        if (buttonName == "Home")
        {
            Loading.SetActive(true);
            Invoke("LoadMainMenu", 2);
        }
        // Same panel cycle as Escape, except that the exit panel opens here without ads.
        if (buttonName == "back")
        {
            if (LevelSelection1.activeSelf)
            {
                MenuPenal.SetActive(true);
                LevelSelection1.SetActive(false);

                ExitPenal.SetActive(false);

            }
            else if (MenuPenal.activeSelf)
            {
                MenuPenal.SetActive(false);
                LevelSelection1.SetActive(false);
				
                ExitPenal.SetActive(true);
            }
            else if (ExitPenal.activeSelf)
            {
                MenuPenal.SetActive(true);
                LevelSelection1.SetActive(false);
				
                ExitPenal.SetActive(false);
            }
        }

		// Toggles the setting and saves it with the same encoding Start reads, where 0 means on.
		if (buttonName == "music") {
			IsMusicOn = !IsMusicOn;
			if (IsMusicOn) {
				musicOn.SetActive (true);
				musicOff.SetActive (false);
				PlayerPrefs.SetInt ("music", 0);
				AudioListener.pause = false;
			} else {
				musicOn.SetActive (false);
				musicOff.SetActive (true);
				PlayerPrefs.SetInt ("music", 1);
				AudioListener.pause = true;
			}
		}

    }

    /// <summary>
    /// Level is set before the scene load scheduled 3.2 s later, so gameplay reads the new value;
    /// the interstitial is requested at once.
    /// </summary>
    public void LevelSelection(int LevelNum)
    {

        Loading.SetActive(true); 
        Level = LevelNum;
        Invoke("LoadGamePlay", 3.2f);

		if (PlayerPrefs.GetInt ("Adds", 0) == 0) {
			AdsManager.Instance.ShowInterstitail ();
		}
    }

    public void removeAdds()
    {
        PurchaseHandler.instance.Purchase("removeads");
    }

    public void unlockLevels()
    {
        PurchaseHandler.instance.Purchase("unlocklevels");
    }
	public void more_us()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}
	public void main_menuuuu()
	{
		more.SetActive (false);
		MenuPenal.SetActive (true);
	}

	public void ur_lock()
	{
		LevelSelection1.SetActive (false);
		watch_pay.SetActive (true);
	}
	public void new_back()
	{
		LevelSelection1.SetActive (true);
		watch_pay.SetActive (false);
	}
	public void share_new()
	{
		SocialNetworks.ShareURL ("Offroad US Army Transport 3D", "https://play.google.com/store/apps/details?id=com.offroad.us.army.transport");
	}
	public void cash1()
	{
		PurchaseHandler.instance.Purchase ("new_cash");
	}
	public void cash2()
	{
		PurchaseHandler.instance.Purchase ("new_cash2");
	}



	public void WatchRewardedVideo()
	{
		AdsManager.Instance.ShowRewardedUnityADS();
	}

	public void CashAfterRewardedVideo()
	{
		
		// Raises levelsp by one, then refreshes buttons through Levelselection.instance, which
		// must already have run its Start; with levelsp 5 this enables child 6.
		PlayerPrefs.SetInt("levelsp",PlayerPrefs.GetInt("levelsp")+1);
		Levelselection.instance.unlocknextlevel ();
	}

}

/*
 * Drives the in-level flow. Each frame it watches the tagged truck's roll and opens the fail panel
 * when the truck tips over. Its public handlers pause, resume, restart or leave the level, and
 * cycle the control mode in CGlobals. Ad calls run only while the "Adds" preference is 0.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
	public GameObject enve;

	public GameObject GamePause;

	public GameObject GameFailed;

	public GameObject GameComplete;

	public static bool isGamePause;

	public GameObject pauseButton;

	public GameObject HUD;

	public static bool isnext;

	public GameObject aero;

	[SerializeField]
	private GameObject truck;

	private void Start()
	{
		Time.timeScale = 1f;
		print("leveh hai " + MainMenu.Level);
		print("ye hai pp " + PlayerPrefs.GetInt("levelsp"));
        if(PlayerPrefs.GetInt("Adds")==0){
          AdsManager.Instance.showBanner1();
          AdsManager.Instance.hideBanner();
          AdsManager.Instance.HideAdmobInterstitial();
        }
		GamePlay.isnext = false;
	}

	private void Update()
	{
		// The truck is looked up every frame, so a truck spawned after Start is still found. If a
		// lookup fails, the last reference is kept.
		if (GameObject.FindGameObjectWithTag("Truck") != null)
		{
			this.truck = GameObject.FindGameObjectWithTag("Truck");
		}
		if (this.truck != null)
		{
			// eulerAngles.z lies in 0–360, so 80–140 and 280–320 are rolls onto either side. For
			// example, z = 100 schedules GameFailPanel 0.75 s later, and it does so on every frame
			// the truck stays tipped.
			if (this.truck.transform.eulerAngles.z > 80f && this.truck.transform.eulerAngles.z < 140f)
			{
				base.Invoke("GameFailPanel", 0.75f);
			}
			if (this.truck.transform.eulerAngles.z > 280f && this.truck.transform.eulerAngles.z < 320f)
			{
				base.Invoke("GameFailPanel", 0.75f);
			}
		}
	}

	public void pause()
	{
        if(PlayerPrefs.GetInt("Adds",0)==0){
          AdsManager.Instance.Levelpaused();
          AdsManager.Instance.showBanner();
          AdsManager.Instance.hideBanner1();
        }
		this.HUD.SetActive(false);
		this.GamePause.SetActive(true);
		Time.timeScale = 0f;
	}

	public void Restart()
	{
        if(PlayerPrefs.GetInt("Adds")==0){
          AdsManager.Instance.showBanner1();
          AdsManager.Instance.hideBanner();
        }
		Time.timeScale = 1f;
		GamePlay.isGamePause = false;
		// timeScale is reset before the reload because it persists across scene loads.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Resume()
	{
        if(PlayerPrefs.GetInt("Adds")==0){
          AdsManager.Instance.showBanner1();
          AdsManager.Instance.hideBanner();
        }
         this.HUD.SetActive(true);
        Time.timeScale = 1f;
        GamePlay.isGamePause = false;
        this.pauseButton.SetActive(true);
        this.GamePause.SetActive(false);
	}

	public void Home()
	{
		Application.LoadLevel(1);
	}

	public void Next()
	{
		GamePlay.isnext = true;
	Time.timeScale = 1f;
	GamePlay.isGamePause = false;
	// MainMenu.Level is incremented, then build index 1 is loaded, the same scene Home loads.
	MainMenu.Level++;
	Application.LoadLevel(1);
	GamePlay.isGamePause = false;
	}

	public void GameCompletePanel()
	{
        if(PlayerPrefs.GetInt("Adds",0)==0){
          AdsManager.Instance.showBanner();
          AdsManager.Instance.hideBanner1();
          AdsManager.Instance.Levelcomplete();
        }
		GamePlay.isGamePause = true;
		this.HUD.SetActive(false);
		this.GameComplete.SetActive(true);
	}
    private void Failedad(){
	    if(PlayerPrefs.GetInt("Adds",0)==0){
	      AdsManager.Instance.showBanner();
	      AdsManager.Instance.hideBanner1();
	      AdsManager.Instance.levelfailed();
	    }
    // Time stops only after the 0.2 s delay from GameFailPanel.
    Time.timeScale = 0f;
    }
	public void GameFailPanel()
	{
		// This guard lets only the first of the repeated Invoke calls open the panel and schedule
		// Failedad.
		if (!this.GameFailed.activeSelf)
		{
			GamePlay.isGamePause = true;
			this.HUD.SetActive(false);
			base.Invoke("Failedad",0.2f);
	        this.GameFailed.SetActive(true);
		}
	}

	public void GamePausePanel()
	{
	}

	public void ControlSwitch()
	{
		// Modes cycle neither → staring → tilt → neither. The last branch runs only when staring
		// is set and tilt is clear.
		if (CGlobals.isTilt)
		{
			CGlobals.isStaring = false;
			CGlobals.isTilt = false;
		}
		else if (!CGlobals.isStaring)
		{
			CGlobals.isStaring = true;
			CGlobals.isTilt = false;
		}
		else if (!CGlobals.isTilt)
		{
			CGlobals.isStaring = false;
			CGlobals.isTilt = true;
		}
	}

	public void rate_ss()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.offroad.us.army.transport");
	}
}

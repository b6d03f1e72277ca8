/*
 * Counts down a per-level time limit on a Text and opens the fail panel when it runs out. Start
 * picks the limit from MainMenu.Level, and Update ticks it each frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class Timer_Script : MonoBehaviour {

	public Text timer;
	int seconds;
	public static float Count;
	public static float Zero;
	public static bool islvlfail;

	// Use this for initialization
	void Start () 
	{
		islvlfail = false;
		Zero = 0;

		 // Levels outside 1 to 20 set nothing, so the static Count keeps whatever value it last
		 // had.
		 if (MainMenu.Level == 1) {
			Count = 60;
		}

		else if (MainMenu.Level == 2) {
			Count = 120;
		}
		else if (MainMenu.Level == 3) {
			Count = 70;
		}
		else if (MainMenu.Level == 4) {
			Count = 100;
		}
		else if (MainMenu.Level == 5) {
			Count = 90;
		}
		else if (MainMenu.Level == 6) {
			Count = 100;
		}
		else if (MainMenu.Level == 7) {
			Count = 120;
		}
		else if (MainMenu.Level == 8) {
			Count = 100;
		}
		else if (MainMenu.Level == 9) {
			Count = 120;
		}
		else if (MainMenu.Level == 10) {
			Count = 150;
		}
		else if (MainMenu.Level == 11) {
			Count = 65;
		}
		else if (MainMenu.Level == 12) {
			Count = 150;
		}
		else if (MainMenu.Level == 13) {
			Count = 100;
		}
		else if (MainMenu.Level == 14) {
			Count = 150;
		}
		else if (MainMenu.Level == 15) {
			Count = 60;
		}
		else if (MainMenu.Level == 16) {
			Count = 100;
		}
		else if (MainMenu.Level == 17) {
			Count = 90;
		}
		else if (MainMenu.Level == 18) {
			Count = 80;
		}
		else if (MainMenu.Level == 19) {
			Count = 85;
		}
		else if (MainMenu.Level == 20) {
			Count = 90;
		}
	}
	
	// Update is called once per frame
	void Update () 
    {
		TimerStart ();
	}

	public void TimerStart()
	{
		Count -= Time.deltaTime;

		// The cast truncates toward zero: Count 125.7 shows 2:05, and Count 0.6 gives 0, so
		// failure fires with under one second left.
		seconds = (int)Count;
		timer.text = string.Format("{0}:{1:00}",seconds/60,seconds%60);

		if (seconds <= 0) {
			timer.text = Zero.ToString ();
			// Needs a GamePlay component on this same GameObject.
			this.gameObject.GetComponent<GamePlay>().GameFailPanel();

        }
	}
}

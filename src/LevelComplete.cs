/*
 * Drives a level's parking sequence from trigger hits and records progress when the level ends.
 * OnTriggerEnter reads the tag of the entering collider and the static MainMenu.Level to pick a
 * branch. On a first or second parking zone it hands control and the camera from one car in
 * gamemanager.car to the next, then shows the next zone at once or through a delayed Parking2 or
 * Parking3 call. A final zone schedules LevleComplete, which saves the highest finished level,
 * opens the win panel through GamePlay and then freezes time through Winadd. Delayed steps are
 * called through Invoke by method name, so those names must not change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelComplete : MonoBehaviour
{

    /// <summary>
    /// Object whose GamePlay component opens the win panel in LevleComplete; it must carry a
    /// GamePlay component.
    /// </summary>
    public GameObject script;
    
    [SerializeField]
    private GameManger gamemanager;

	/// <summary>
	/// Second parking zone, switched on two seconds after a first-zone hand-off through Parking2.
	/// </summary>
	public GameObject parking2;
	/// <summary>
	/// Third parking zone, switched on either at once or through Parking3 after a delay, depending
	/// on the level.
	/// </summary>
	public GameObject parking3;
	/// <summary>
	/// Shown or hidden per level during a hand-off; branches that never set it leave it in its
	/// current state.
	/// </summary>
	public GameObject Ramp;

	public string Unlock;

    /// <summary>
    /// Only reached through Invoke by name; nothing in this class calls it directly.
    /// </summary>
    void Parking2()
    {
		parking2.SetActive (true);
    }

	/// <summary>
	/// Only reached through Invoke by name, for the levels that switch on parking3 after a delay.
	/// </summary>
	void Parking3()
	{
		parking3.SetActive (true);
	}


    /// <summary>
    /// Unity calls this when another collider enters this object's trigger. The tag picks the stage
    /// and MainMenu.Level picks the cars. The level checks are separate ifs rather than else-ifs,
    /// but Level holds one value, so at most one block per tag runs. A level with no block for the
    /// tag does nothing, and the zone stays active, so it can fire again. Example: at Level 1,
    /// CarParkingPoint stops car 0, moves the camera to car 1 and shows parking2 after 2 s.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {

		// First zone. Each block hides the zone so it cannot fire twice, then stops the old car,
		// points the main camera at the next car, gives that car control, calls KillOrStartEngine
		// on it and schedules the next zone.
		if (obj.gameObject.tag == "CarParkingPoint") {
			if (MainMenu.Level == 1) {
				obj.gameObject.SetActive (false);
				// These three writes take input away from car 0, mark its engine as not running
				// and keep it from starting on awake.
				gamemanager.car [0].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [0].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [0].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				// The camera is looked up by the MainCamera tag on every hand-off; if no object
				// carries that tag, the lookup returns null and the next line throws.
				RCCCarCamera cam1 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam1.playerCar = gamemanager.car [1].transform;
				gamemanager.car [1].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [1].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				// Invoke counts scaled time, so this two-second delay lengthens if Time.timeScale
				// is lowered and does not elapse while it is 0.
				Invoke ("Parking2", 2);
			}



			// Level 5 hands car 21 to car 20; its second zone hands car 20 to car 4.
			if (MainMenu.Level == 5) {
				// For this level the first zone leads to parking2, whose hit is handled in the
				// CarParkingPoint2 branch, where car 20 hands over again.
				obj.gameObject.SetActive (false);
				gamemanager.car [21].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [21].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [21].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam5 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam5.playerCar = gamemanager.car [20].transform;
				obj.gameObject.SetActive (false);
				gamemanager.car [20].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [20].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}

			// Levels 8 and 7 both stop car 14 here, but hand control to different cars: 22 for
			// level 8, 9 for level 7.
			if (MainMenu.Level == 8) {
				obj.gameObject.SetActive (false);
				gamemanager.car [14].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [14].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [14].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam8 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam8.playerCar = gamemanager.car [22].transform;
				obj.gameObject.SetActive (false);
				gamemanager.car [22].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [22].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}

			if (MainMenu.Level == 10) {
				obj.gameObject.SetActive (false);
				gamemanager.car [24].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [24].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [24].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam10 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam10.playerCar = gamemanager.car [25].transform;
				obj.gameObject.SetActive (false);
				gamemanager.car [25].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [25].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}

			if (MainMenu.Level == 6) {
				obj.gameObject.SetActive (false);
				gamemanager.car [2].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [2].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [2].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam6 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam6.playerCar = gamemanager.car [3].transform;
				obj.gameObject.SetActive (false);
				gamemanager.car [3].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [3].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}

			// Level 3 has a single hand-off, car 13 to car 8; its second zone ends the level
			// instead of handing over again.
			if (MainMenu.Level == 3) {
				obj.gameObject.SetActive (false);
				gamemanager.car [13].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [13].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [13].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam3 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam3.playerCar = gamemanager.car [8].transform;
				gamemanager.car [8].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [8].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}

			if (MainMenu.Level == 7) {
				obj.gameObject.SetActive (false);
				gamemanager.car [14].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [14].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [14].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam7 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam7.playerCar = gamemanager.car [9].transform;
				gamemanager.car [9].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [9].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}


			if (MainMenu.Level == 9) {
				obj.gameObject.SetActive (false);
				gamemanager.car [5].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [5].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [5].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam9 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam9.playerCar = gamemanager.car [6].transform;
				gamemanager.car [6].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [6].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}
			if (MainMenu.Level == 11) {
				obj.gameObject.SetActive (false);
				gamemanager.car [27].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [27].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [27].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam11 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam11.playerCar = gamemanager.car [28].transform;
				gamemanager.car [28].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [28].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}

			if (MainMenu.Level == 13) {
				obj.gameObject.SetActive (false);
				gamemanager.car [30].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [30].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [30].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam13 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam13.playerCar = gamemanager.car [31].transform;
				gamemanager.car [31].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [31].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}
			if (MainMenu.Level == 15) {
				obj.gameObject.SetActive (false);
				gamemanager.car [33].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [33].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [33].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam15 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam15.playerCar = gamemanager.car [34].transform;
				gamemanager.car [34].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [34].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking2", 2);
			}
			// Levels 16, 18 and 20 skip parking2: their first zone leads straight to parking3
			// through Parking3. The ramp is shown for 16 but hidden for 18 and 20.
			if (MainMenu.Level == 16) {
				obj.gameObject.SetActive (false);
				gamemanager.car [36].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [36].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [36].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam16 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam16.playerCar = gamemanager.car [37].transform;
				gamemanager.car [37].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [37].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking3", 2);
				// The ramp changes at once, two seconds before parking3 appears.
				Ramp.SetActive (true);
			}

			if (MainMenu.Level == 18) {
				obj.gameObject.SetActive (false);
				gamemanager.car [38].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [38].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [38].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam18 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam18.playerCar = gamemanager.car [39].transform;
				gamemanager.car [39].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [39].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking3", 2);
				Ramp.SetActive (false);
			}


			if (MainMenu.Level == 20) {
				obj.gameObject.SetActive (false);
				gamemanager.car [40].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [40].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [40].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam20 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam20.playerCar = gamemanager.car [41].transform;
				gamemanager.car [41].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [41].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking3", 2);
				Ramp.SetActive (false);
			}
		}

		// Second zone. Levels 1 and 3 finish here. The other listed levels hand control to a third
		// car and then reveal parking3, whose hit ends the level.
		if (obj.gameObject.tag == "CarParkingPoint2") {
			if (MainMenu.Level == 1) {
				obj.gameObject.SetActive (false);
				// The string must match LevleComplete exactly, spelling included, or Invoke cannot
				// find the method and the level never completes.
				Invoke ("LevleComplete", 2);

			}

			if (MainMenu.Level == 3) {
				obj.gameObject.SetActive (false);
				Invoke ("LevleComplete", 2);
			}


			// Here parking3 and the ramp appear at once, with no delay. Levels 7, 8 and 9 do the
			// same, while levels 6, 11 and 13 delay parking3 through Parking3.
			if (MainMenu.Level == 5) {
				obj.gameObject.SetActive (false);
				gamemanager.car [20].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [20].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [20].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam5 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam5.playerCar = gamemanager.car [4].transform;
				gamemanager.car [4].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [4].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				parking3.SetActive (true);
				Ramp.SetActive (true);
			}

			if (MainMenu.Level == 6) {
				obj.gameObject.SetActive (false);
				gamemanager.car [3].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [3].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [3].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam6 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam6.playerCar = gamemanager.car [4].transform;
				obj.gameObject.SetActive (false);
				gamemanager.car [4].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [4].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				// Unlike level 5, parking3 waits two seconds here, but the ramp is shown
				// immediately.
				Invoke ("Parking3", 2);
				Ramp.SetActive (true);

			}

			if (MainMenu.Level == 7) {
				obj.gameObject.SetActive (false);
				gamemanager.car [9].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [9].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [9].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam7 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam7.playerCar = gamemanager.car [11].transform;
				gamemanager.car [11].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [11].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				parking3.SetActive (true);
				Ramp.SetActive (true);

			}

			if (MainMenu.Level == 8) {
				obj.gameObject.SetActive (false);
				gamemanager.car [22].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [22].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [22].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam8 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam8.playerCar = gamemanager.car [23].transform;
				gamemanager.car [23].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [23].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				parking3.SetActive (true);
				Ramp.SetActive (true);

			}


			if (MainMenu.Level == 9) {
				obj.gameObject.SetActive (false);
				gamemanager.car [6].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [6].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [6].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam9 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam9.playerCar = gamemanager.car [7].transform;
				gamemanager.car [7].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [7].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				parking3.SetActive (true);
				Ramp.SetActive (true);
			}

			// Level 10 shows parking3 at once but leaves the ramp untouched.
			if (MainMenu.Level == 10) {
				obj.gameObject.SetActive (false);
				gamemanager.car [25].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [25].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [25].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam10 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam10.playerCar = gamemanager.car [26].transform;
				gamemanager.car [26].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [26].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				parking3.SetActive (true);
			}

			if (MainMenu.Level == 11) {
				obj.gameObject.SetActive (false);
				gamemanager.car [28].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [28].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [28].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam11 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam11.playerCar = gamemanager.car [29].transform;
				gamemanager.car [29].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [29].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking3", 2);
				Ramp.SetActive (true);
			}
			if (MainMenu.Level == 13) {
				obj.gameObject.SetActive (false);
				gamemanager.car [31].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [31].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [31].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam13 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam13.playerCar = gamemanager.car [32].transform;
				gamemanager.car [32].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [32].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking3", 2);
				Ramp.SetActive (true);
			}
			// Level 15 reveals parking3 after the delay and, like level 10, leaves the ramp
			// untouched.
			if (MainMenu.Level == 15) {
				obj.gameObject.SetActive (false);
				gamemanager.car [34].GetComponent<RCCCarControllerV2> ().canControl = false;
				gamemanager.car [34].GetComponent<RCCCarControllerV2> ().runEngineAtAwake = false;
				gamemanager.car [34].GetComponent<RCCCarControllerV2> ().engineRunning = false;
				RCCCarCamera cam15 = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<RCCCarCamera> ();
				cam15.playerCar = gamemanager.car [35].transform;
				gamemanager.car [35].GetComponent<RCCCarControllerV2> ().canControl = true;
				gamemanager.car [35].GetComponent<RCCCarControllerV2> ().KillOrStartEngine ();
				Invoke ("Parking3", 2); 
			}
		}

		// The third zone ends the level for any value of MainMenu.Level, with no per-level check.
		if (obj.gameObject.tag == "CarParkingPoint3") {
			obj.gameObject.SetActive (false);
			print ("333333333333");
			Invoke ("LevleComplete", 2);
		}
    }



    /// <summary>
    /// Stops scaled time, which also halts physics and pending Invoke delays; MainMenu.Start sets
    /// timeScale back to 1 when the menu scene loads.
    /// </summary>
    void Winadd()
    {
        Time.timeScale = 0;
   }

    /// <summary>
    /// Public as well as invoked by name, so other code can complete the level directly too.
    /// </summary>
    public void LevleComplete()
    {
	
		// Keeps only the highest finished level. With levelsp at 4, finishing Level 6 stores 6,
		// while replaying Level 2 leaves 4. A missing key reads as 0, so the first win always
		// stores. Levelselection enables buttons up to this value.
		if (PlayerPrefs.GetInt ("levelsp") <= MainMenu.Level) {
			PlayerPrefs.SetInt ("levelsp", MainMenu.Level);
		}

		// The panel opens first; Winadd is scheduled rather than called, so the game keeps running
		// for a quarter second before time stops.
		script.GetComponent<GamePlay> ().GameCompletePanel ();
		Invoke("Winadd", 0.25f);
		print ("leveh hai " + MainMenu.Level);
		print ("ye hai pp " + PlayerPrefs.GetInt ("levelsp"));

    }
}

/*
 * Holds game-wide settings in static fields. The static constructor runs before first use, sets
 * their defaults and resets Time.timeScale to 1.
 */
using UnityEngine;

public static class CGlobals
{
	public static bool eng_sound;

	public static bool isStaring;

    public static bool isTilt;

	public static int current_lvl;

	public static bool isNextLevel;

	public static bool isTaxi;

	static CGlobals()
	{
        isTaxi = false;
        UnityEngine.Time.timeScale = 1f;
		CGlobals.eng_sound = true;
		CGlobals.isStaring = false;
        CGlobals.isTilt = false;
        CGlobals.current_lvl = 11;
        CGlobals.isNextLevel = false;
	}
}

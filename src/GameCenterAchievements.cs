/*
 * Compares the player's stats and saved progress with fixed thresholds and unlocks the matching
 * Play Games achievements. Each unlock also writes a marker key to PlayerPrefs so that later calls
 * skip that achievement. The component stores itself in a static field on Awake, and callers reach
 * SubmitAchievements through that field. The checks read the StatsManager, ScoreManager and
 * ChallengesManager singletons as well as PlayerPrefs, so those objects must exist before the
 * method runs. The checks do not depend on each other, so one call can unlock many achievements at
 * once.
 */
using UnityEngine;

public class GameCenterAchievements : MonoBehaviour 
{
	/// <summary>
	/// Stays null until Awake runs on some instance, so calling SubmitAchievements through it
	/// before then throws a NullReferenceException.
	/// </summary>
	public static GameCenterAchievements instance;

	// Use this for initialization
	void Awake () 
	{
		// If more than one of these components wakes up, the last one to do so replaces the
		// reference. Nothing clears it when the object is destroyed.
		instance = this;
	}

	/// <summary>
	/// Every block follows one pattern: skip it if its marker key already exists, otherwise test
	/// the condition, unlock, and write the marker. Only HasKey is used on markers, so the stored
	/// string value does not matter. Thresholds in a series are tested separately rather than as a
	/// chain. For example, with totalKills at 150 on a first call, both the 10 and 100 blocks fire
	/// in the same pass, and the 1000 and 10000 blocks wait for later calls. Deleting a marker key
	/// makes the unlock call happen again on the next pass.
	/// </summary>
	public void SubmitAchievements()
	{
		//kills
		if (!PlayerPrefs.HasKey ("Achievement_10Kills") && StatsManager.instance.totalKills >= 10) 
		{
			// This series reads totalKills, while the run series below reads killCount. The two
			// counters are separate fields, so the two sets of achievements can unlock at
			// different times.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TOTAL_KILLS_10", true);
			PlayerPrefs.SetString("Achievement_10Kills", "Achievement_10Kills");
		}

		if (!PlayerPrefs.HasKey ("Achievement_100Kills") && StatsManager.instance.totalKills >= 100) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TOTAL_KILLS_100", true);
			PlayerPrefs.SetString("Achievement_100Kills", "Achievement_100Kills");
		}

		if (!PlayerPrefs.HasKey ("Achievement_1000Kills") && StatsManager.instance.totalKills >= 1000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TOTAL_KILLS_1000", true);
			PlayerPrefs.SetString("Achievement_1000Kills", "Achievement_1000Kills");
		}

		if (!PlayerPrefs.HasKey ("Achievement_10000Kills") && StatsManager.instance.totalKills >= 10000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_TOTAL_KILLS_10000", true);
			PlayerPrefs.SetString("Achievement_10000Kills", "Achievement_10000Kills");
		}

		//one run kills
		if (!PlayerPrefs.HasKey ("Achievement_10Kills_1") && StatsManager.instance.killCount >= 10) 
		{
			// Thresholds here are 10, 25, 50 and 100 on killCount. For example, a value of 30
			// unlocks the first two blocks in one call and leaves 50 and 100 locked.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RUN_KILLS_10", true);
			PlayerPrefs.SetString("Achievement_10Kills_1", "Achievement_10Kills_1");
		}

		if (!PlayerPrefs.HasKey ("Achievement_25Kills_1") && StatsManager.instance.killCount >= 25) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RUN_KILLS_25", true);
			PlayerPrefs.SetString("Achievement_25Kills_1", "Achievement_25Kills_1");
		}

		if (!PlayerPrefs.HasKey ("Achievement_50Kills_1") && StatsManager.instance.killCount >= 50) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RUN_KILLS_50", true);
			PlayerPrefs.SetString("Achievement_50Kills_1", "Achievement_50Kills_1");
		}

		if (!PlayerPrefs.HasKey ("Achievement_100Kills_1") && StatsManager.instance.killCount >= 100) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_RUN_KILLS_100", true);
			PlayerPrefs.SetString("Achievement_100Kills_1", "Achievement_100Kills_1");
		}

		//2nd player
		if (!PlayerPrefs.HasKey ("Achievement_2Player") && PlayerPrefs.HasKey ("Sting") && PlayerPrefs.HasKey ("Lioness")) 
		{
			// Both character keys must be present. Their stored values are never read, only
			// whether the keys exist.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SECOND_PLAYER", true);
			PlayerPrefs.SetString("Achievement_2Player", "Achievement_2Player");
		}

		//weapons1
		if (!PlayerPrefs.HasKey ("Achievement_Weapons1") && 
			((PlayerPrefs.HasKey ("Weapon1_Sting") && PlayerPrefs.HasKey ("Weapon2_Sting")  && PlayerPrefs.HasKey ("Weapon3_Sting") && PlayerPrefs.HasKey ("Weapon4_Sting") && PlayerPrefs.HasKey ("Weapon5_Sting")) ||
			 (PlayerPrefs.HasKey ("Weapon1_Lioness") && PlayerPrefs.HasKey ("Weapon2_Lioness")  && PlayerPrefs.HasKey ("Weapon3_Lioness") && PlayerPrefs.HasKey ("Weapon4_Lioness") && PlayerPrefs.HasKey ("Weapon5_Lioness"))))
		{
			// The two groups are joined with OR, so either character owning all five of its weapon
			// keys is enough. For example, all five Sting keys with no Lioness keys unlocks this
			// achievement but not the next one.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_WEAPONS_1", true);
			PlayerPrefs.SetString("Achievement_Weapons1", "Achievement_Weapons1");
		}

		//weapons2
		if (!PlayerPrefs.HasKey ("Achievement_Weapons2") && PlayerPrefs.HasKey ("Weapon1_Sting") && PlayerPrefs.HasKey ("Weapon2_Sting")  && PlayerPrefs.HasKey ("Weapon3_Sting") && PlayerPrefs.HasKey ("Weapon4_Sting") && PlayerPrefs.HasKey ("Weapon5_Sting")
			&& PlayerPrefs.HasKey ("Weapon1_Lioness") && PlayerPrefs.HasKey ("Weapon2_Lioness")  && PlayerPrefs.HasKey ("Weapon3_Lioness") && PlayerPrefs.HasKey ("Weapon4_Lioness") && PlayerPrefs.HasKey ("Weapon5_Lioness"))
		{
			// Needs all ten weapon keys, five for each character, so it can never unlock before
			// the single-character achievement above is also due in the same or an earlier pass.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_WEAPONS_2", true);
			PlayerPrefs.SetString("Achievement_Weapons2", "Achievement_Weapons2");
		}

		//sting styles
		if (!PlayerPrefs.HasKey ("Achievement_StingLevel2") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 2)
		{
			// Nine blocks test Level_Sting against 2 through 10. For example, with a stored level
			// of 4, one call unlocks levels 2, 3 and 4 and leaves 5 to 10 for later calls. The
			// HasKey check is evaluated before GetInt, so a missing key stops the condition early.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_2", true);
			PlayerPrefs.SetString("Achievement_StingLevel2", "Achievement_StingLevel2");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel3") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 3)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_3", true);
			PlayerPrefs.SetString("Achievement_StingLevel3", "Achievement_StingLevel3");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel4") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 4)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_4", true);
			PlayerPrefs.SetString("Achievement_StingLevel4", "Achievement_StingLevel4");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel5") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 5)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_5", true);
			PlayerPrefs.SetString("Achievement_StingLevel5", "Achievement_StingLevel5");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel6") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 6)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_6", true);
			PlayerPrefs.SetString("Achievement_StingLevel6", "Achievement_StingLevel6");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel7") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 7)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_7", true);
			PlayerPrefs.SetString("Achievement_StingLevel7", "Achievement_StingLevel7");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel8") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 8)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_8", true);
			PlayerPrefs.SetString("Achievement_StingLevel8", "Achievement_StingLevel8");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel9") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 9)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_9", true);
			PlayerPrefs.SetString("Achievement_StingLevel9", "Achievement_StingLevel9");
		}

		if (!PlayerPrefs.HasKey ("Achievement_StingLevel10") && PlayerPrefs.HasKey ("Level_Sting") && PlayerPrefs.GetInt ("Level_Sting") >= 10)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_STING_LEVEL_10", true);
			PlayerPrefs.SetString("Achievement_StingLevel10", "Achievement_StingLevel10");
		}

		//lioness styles
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel2") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 2)
		{
			// Mirrors the Sting ladder but reads Level_Lioness. Each character's markers are
			// separate, so raising one character's level never unlocks the other's achievements.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_2", true);
			PlayerPrefs.SetString("Achievement_LionessLevel2", "Achievement_LionessLevel2");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel3") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 3)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_3", true);
			PlayerPrefs.SetString("Achievement_LionessLevel3", "Achievement_LionessLevel3");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel4") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 4)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_4", true);
			PlayerPrefs.SetString("Achievement_LionessLevel4", "Achievement_LionessLevel4");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel5") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 5)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_5", true);
			PlayerPrefs.SetString("Achievement_LionessLevel5", "Achievement_LionessLevel5");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel6") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 6)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_6", true);
			PlayerPrefs.SetString("Achievement_LionessLevel6", "Achievement_LionessLevel6");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel7") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 7)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_7", true);
			PlayerPrefs.SetString("Achievement_LionessLevel7", "Achievement_LionessLevel7");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel8") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 8)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_8", true);
			PlayerPrefs.SetString("Achievement_LionessLevel8", "Achievement_LionessLevel8");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel9") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 9)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_9", true);
			PlayerPrefs.SetString("Achievement_LionessLevel9", "Achievement_LionessLevel9");
		}
		
		if (!PlayerPrefs.HasKey ("Achievement_LionessLevel10") && PlayerPrefs.HasKey ("Level_Lioness") && PlayerPrefs.GetInt ("Level_Lioness") >= 10)
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_LIONESS_LEVEL_10", true);
			PlayerPrefs.SetString("Achievement_LionessLevel10", "Achievement_LionessLevel10");
		}

		//score
		if (!PlayerPrefs.HasKey ("Achievement_points25k") && ScoreManager.instance.endScore >= 25000) 
		{
			// These four read endScore from ScoreManager, with thresholds of 25000, 100000, 500000
			// and 1000000. An endScore of 600000 unlocks the first three in one pass.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_25K", true);
			PlayerPrefs.SetString("Achievement_points25k", "Achievement_points25k");
		}

		if (!PlayerPrefs.HasKey ("Achievement_points100k") && ScoreManager.instance.endScore >= 100000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_100K", true);
			PlayerPrefs.SetString("Achievement_points100k", "Achievement_points100k");
		}

		if (!PlayerPrefs.HasKey ("Achievement_points500k") && ScoreManager.instance.endScore >= 500000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_500K", true);
			PlayerPrefs.SetString("Achievement_points500k", "Achievement_points500k");
		}

		if (!PlayerPrefs.HasKey ("Achievement_points1000k") && ScoreManager.instance.endScore >= 1000000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_1000K", true);
			PlayerPrefs.SetString("Achievement_points1000k", "Achievement_points1000k");
		}

		if (!PlayerPrefs.HasKey ("Achievement_points2000k") && PlayerPrefs.GetInt("ChallengeScore") >= 2000000) 
		{
			// From here on the source is the stored ChallengeScore int, not endScore.
			// PlayerPrefs.GetInt returns 0 for a missing key, so none of these four unlock until
			// that key holds at least 2000000. The largest threshold, 100000000, is still within
			// the int range.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_2000K", true);
			PlayerPrefs.SetString("Achievement_points2000k", "Achievement_points2000k");
		}

		if (!PlayerPrefs.HasKey ("Achievement_points5000k") && PlayerPrefs.GetInt("ChallengeScore") >= 5000000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_5000K", true);
			PlayerPrefs.SetString("Achievement_points5000k", "Achievement_points5000k");
		}

		if (!PlayerPrefs.HasKey ("Achievement_points10000k") && PlayerPrefs.GetInt("ChallengeScore") >= 10000000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_10000K", true);
			PlayerPrefs.SetString("Achievement_points10000k", "Achievement_points10000k");
		}

		if (!PlayerPrefs.HasKey ("Achievement_points100000k") && PlayerPrefs.GetInt("ChallengeScore") >= 100000000) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_POINTS_100000K", true);
			PlayerPrefs.SetString("Achievement_points100000k", "Achievement_points100000k");
		}

		//revive
		if (!PlayerPrefs.HasKey ("Achievement_revive1") && ChallengesManager.instance.reviveCount >= 1) 
		{
			// reviveCount from ChallengesManager is compared with 1 and 9. A count of 9 or more
			// unlocks both blocks in the same call if neither has fired yet.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_REVIVE_1", true);
			PlayerPrefs.SetString("Achievement_revive1", "Achievement_revive1");
		}

		if (!PlayerPrefs.HasKey ("Achievement_revive9") && ChallengesManager.instance.reviveCount >= 9) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_REVIVE_9", true);
			PlayerPrefs.SetString("Achievement_revive9", "Achievement_revive9");
		}

		//swing
		if (!PlayerPrefs.HasKey ("Achievement_swing10") && StatsManager.instance.swingCount >= 10) 
		{
			// The swingCount thresholds are 10, 50 and 100. A count of 60 unlocks the first two
			// and leaves 100 for later.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SWING_10", true);
			PlayerPrefs.SetString("Achievement_swing10", "Achievement_swing10");
		}

		if (!PlayerPrefs.HasKey ("Achievement_swing50") && StatsManager.instance.swingCount >= 50) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SWING_50", true);
			PlayerPrefs.SetString("Achievement_swing50", "Achievement_swing50");
		}

		if (!PlayerPrefs.HasKey ("Achievement_swing100") && StatsManager.instance.swingCount >= 100) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_SWING_100", true);
			PlayerPrefs.SetString("Achievement_swing100", "Achievement_swing100");
		}

		//unlock worlds
		if (!PlayerPrefs.HasKey ("Achievement_world2") && PlayerPrefs.HasKey("SwampRun")) 
		{
			// The world blocks test only whether SwampRun, ClockRun or FactoryRun exist. They do
			// not depend on each other, so the world 3 achievement can unlock without world 2.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_WORLD_2", true);
			PlayerPrefs.SetString("Achievement_world2", "Achievement_world2");
		}

		if (!PlayerPrefs.HasKey ("Achievement_world3") && PlayerPrefs.HasKey("ClockRun")) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_WORLD_3", true);
			PlayerPrefs.SetString("Achievement_world3", "Achievement_world3");
		}

		if (!PlayerPrefs.HasKey ("Achievement_world4") && PlayerPrefs.HasKey("FactoryRun")) 
		{
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_WORLD_4", true);
			PlayerPrefs.SetString("Achievement_world4", "Achievement_world4");
		}

		if (!PlayerPrefs.HasKey ("Achievement_nimus") && PlayerPrefs.HasKey("KillNimus")) 
		{
			// Unlocks as soon as the KillNimus key exists, whatever value it holds. Like every
			// block above, it writes its marker right after the unlock call.
			PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_NIMUS", true);
			PlayerPrefs.SetString("Achievement_nimus", "Achievement_nimus");
		}
	}
}

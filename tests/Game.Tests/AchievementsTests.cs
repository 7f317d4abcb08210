/*
 * Drives the achievements component through a played scene. Each test sets kill, score and revive
 * counters or saved PlayerPrefs, runs commands that send SubmitAchievements, and then checks the
 * logged unlock lines and the saved flags.
 */
using UnityEngine;
using Xunit;

public class AchievementsTests : SceneTest
{
	[Fact]
	public void TiersMetUnlockOnceAndSetTheirFlags()
	{
		Play();
		StatsManager.instance.totalKills = 150;
		ScoreManager.instance.endScore = 25000;
		ChallengesManager.instance.reviveCount = 4;
		// Submitting twice checks that a tier already met is reported once, not once per call.
		Run("send Achievements SubmitAchievements", "send Achievements SubmitAchievements");
		// The trailing newline keeps the 10-kill pattern from also matching the 100-kill line.
		Assert.Equal(1, Count("achievement unlocked ACHIEVEMENT_ID_TOTAL_KILLS_10\n"));
		Assert.Equal(1, Count("achievement unlocked ACHIEVEMENT_ID_TOTAL_KILLS_100\n"));
		Assert.Equal(1, Count("achievement unlocked ACHIEVEMENT_ID_POINTS_25K"));
		Assert.Equal(1, Count("achievement unlocked ACHIEVEMENT_ID_REVIVE_1"));
		// 150 kills, 25000 points and 4 revives account for exactly these four unlocks. The
		// 1000-kill tier is not reached, so its flag stays unset.
		Assert.Equal(4, Count("achievement unlocked"));
		Assert.True(PlayerPrefs.HasKey("Achievement_100Kills"));
		Assert.False(PlayerPrefs.HasKey("Achievement_1000Kills"));
	}

	[Fact]
	public void EitherCharactersFiveWeaponsMeetTheFirstTierAndAllTenTheSecond()
	{
		Play();
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetInt("Weapon" + i + "_Lioness", 1);
		Run("send Achievements SubmitAchievements");
		Assert.Contains("ACHIEVEMENT_ID_WEAPONS_1", Out);
		Assert.DoesNotContain("ACHIEVEMENT_ID_WEAPONS_2", Out);
		// Five Sting weapons on top of five Lioness ones make ten, which reaches the second tier
		// while the first is still counted once.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetInt("Weapon" + i + "_Sting", 1);
		Run("send Achievements SubmitAchievements");
		Assert.Equal(1, Count("ACHIEVEMENT_ID_WEAPONS_1"));
		Assert.Contains("ACHIEVEMENT_ID_WEAPONS_2", Out);
	}

	[Fact]
	public void LionessLevelsUnlockLionessAchievements()
	{
		Play();
		PlayerPrefs.SetInt("Level_Lioness", 3);
		Run("send Achievements SubmitAchievements");
		Assert.Contains("ACHIEVEMENT_ID_LIONESS_LEVEL_2", Out);
		Assert.Contains("ACHIEVEMENT_ID_LIONESS_LEVEL_3", Out);
		// Level 3 unlocks both the level 2 and level 3 tiers, and nothing for the other character.
		Assert.DoesNotContain("STING", Out);
		Assert.Equal(2, Count("achievement unlocked"));
	}

	[Fact]
	public void TheEndOfARunSubmitsThem()
	{
		Play();
		StatsManager.instance.killCount = 10;
		// A player hit followed by a one-second wait ends the run, which should submit
		// achievements using the run's kill count.
		Run("send Player PlayerHit", "wait 1");
		Assert.Contains("achievement unlocked ACHIEVEMENT_ID_RUN_KILLS_10", Out);
	}
}

/*
 * Exercises the player's life, death and rage-orb handling by sending messages and collider
 * touches to the scene's Player, then reading the HP label, saved keys, manager fields and printed
 * engine lines.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	[Fact]
	public void LifeStartsFromTheStoredCountOrOneThatIsSaved()
	{
		// With no saved count the life starts at 1 and is written to Life_Sting, the key of the
		// player active by default.
		Play();
		Assert.Equal("HP: 1", Text("Label_HP"));
		Assert.Equal(1, PlayerPrefs.GetInt("Life_Sting"));
		PlayerPrefs.SetInt("Life_Sting", 3);
		Play();
		Assert.Equal("HP: 3", Text("Label_HP"));
		// Switching the player and restarting life reads Life_Lioness instead; it is absent, so 1
		// is shown and saved.
		GameManager.instance.activePlayer = "Lioness";
		Run("send Player StartLife");
		Assert.Equal("HP: 1", Text("Label_HP"));
		Assert.Equal(1, PlayerPrefs.GetInt("Life_Lioness"));
	}

	[Fact]
	public void AHitToZeroStartsDeathOnceAndResetReadsTheStoredCount()
	{
		PlayerPrefs.SetInt("Life_Sting", 2);
		Play();
		Run("send Player PlayerHit");
		Assert.Equal("HP: 1", Text("Label_HP"));
		Assert.DoesNotContain("CrossFade", Out);
		// From HP 2 the first hit left 1; of these two, the one reaching zero starts death and the
		// extra hit must not start it again, giving one Die cross-fade and one counted death.
		Run("send Player PlayerHit", "send Player PlayerHit", "wait 3");
		Assert.Equal(1, Count("Sting: CrossFade Die"));
		Assert.Equal(1, Player_Life.instance.deathCount);
		// ResetLife reads Life_Sting again, giving back the stored 2 rather than the default 1.
		Run("send Player ResetLife");
		Assert.Equal("HP: 2", Text("Label_HP"));
	}

	[Fact]
	public void DeathFreezesTheRunThenShowsGameOver()
	{
		Play();
		Run("send Player PlayerHit");
		Assert.True(TrackPool.instance.Frozen);
		Assert.False(Camera_FollowPlayer.instance.enabled);
		Assert.False(Player_Controller.instance.canTrackSpeed);
		Assert.Equal(0f, Player_Controller.instance.running_speed);
		Assert.Equal("Dead", Player_Controller.instance.state);
		Assert.False(Go("GameOverPanel").activeSelf);
		// One second after death the player idles and Game Over appears; the audio is stopped only
		// after a further second.
		Run("wait 1");
		Assert.Equal("Idle", Player_Controller.instance.state);
		Assert.True(Go("GameOverPanel").activeSelf);
		Assert.True(UIManager.instance.canShowGem);
		Assert.DoesNotContain("AudioSound: Stop", Out);
		Run("wait 1");
		Assert.Contains("Audio AudioSound: Stop", Out);
	}

	[Theory]
	[InlineData("Sting", false, "Sting: CrossFade Die", "Shadow")]
	[InlineData("Sting", true, "Sting: CrossFade FallOffCliff", "Shadow")]
	[InlineData("Lioness", false, "LionessShadow: CrossFade L_Die", "Sting:")]
	[InlineData("Lioness", true, "LionessShadow: CrossFade L_FallOffCliff", "Sting:")]
	public void DeathPlaysTheAnimationOfTheCharacterAndTheFall(string player, bool cliff, string line, string absent)
	{
		Play(() => GameManager.instance.activePlayer = player);
		Player_Controller.instance.fall_off_cliff = cliff;
		Run("send Player PlayerHit");
		Assert.Contains(line, Out);
		// Each death is expected on both the shadow model and its numbered twin: LionessShadow
		// becomes Lioness1, while a Sting line has no Shadow and is simply checked twice.
		Assert.Contains(line.Replace("Shadow", "1"), Out);
		Assert.DoesNotContain(absent, Out);
	}

	[Fact]
	public void ATutorialDeathShowsGameOverWithoutCountingIt()
	{
		Play(() => GameManager.instance.tutorial = true);
		Run("send Player PlayerHit", "wait 2");
		Assert.True(Go("GameOverPanel").activeSelf);
		Assert.Equal(0, Player_Life.instance.deathCount);
		Assert.False(UIManager.instance.canShowGem);
		Assert.DoesNotContain("AudioSound: Stop", Out);
	}

	[Fact]
	public void ARageOrbAddsRageFliesToTheMeterAndComesBack()
	{
		Play();
		Transform orb = Go("Orb").transform;
		Run("touch Player RageOrb");
		Assert.Equal(1, RageManager.instance.rage);
		Assert.Contains("Animation Orb: Stop", Out);
		Assert.Contains("PlayOneShot powerCollect", Out);
		// At 0.25 s the orb is expected between x -200 and -100 at about half scale; by 0.55 s it
		// is back at its start with full scale and its animation playing.
		Run("wait 0.25");
		Assert.InRange(orb.position.x, -200f, -100f);
		Assert.InRange(orb.localScale.x, 0.4f, 0.6f);
		Run("wait 0.3");
		Assert.Equal(new Vector3(0f, 1f, 20f), orb.position);
		Assert.Equal(new Vector3(1f, 1f, 1f), orb.localScale);
		Assert.Contains("Animation Orb: Play", Out);
	}

	[Fact]
	public void InATutorialOnlyTheFirstOrbShowsTheLessonAndSlowsTime()
	{
		Play(() => GameManager.instance.tutorial = true);
		Run("touch Player RageOrb");
		Assert.True(Go("TutorialPanel").activeSelf && Go("Lesson4").activeSelf);
		Assert.False(Go("Lesson0").activeSelf || Go("Lesson3").activeSelf);
		Assert.Equal(0.0001f, Time.timeScale);
		// Time scale is restored by hand so the second orb can be seen leaving it at 1; with
		// Lesson0 enabled beforehand no lesson is shown again, yet rage still rises to 2.
		Time.timeScale = 1f;
		Run("enable Lesson0", "touch Player RageOrb");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Go("Lesson0").activeSelf);
		Assert.Equal(2, RageManager.instance.rage);
	}

	[Fact]
	public void AColliderNotTaggedRageDoesNothing()
	{
		Play();
		// Section1 is not tagged for rage, so rage stays 0 and no orb line is printed.
		Run("touch Player Section1");
		Assert.Equal(0, RageManager.instance.rage);
		Assert.DoesNotContain("Orb", Out);
	}
}

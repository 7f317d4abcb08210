/*
 * Checks visual effects in a played scene: which effect children stay active as the particle
 * setting changes, the arrow's pulsing scale, where captions sit and how they scale per language,
 * and how the player's effect slots and the Faedora hat respond to enable and disable messages.
 * Settings are changed on the singletons first. The object is then disabled and re-enabled so its
 * enable-time setup runs again with the new values.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : SceneTest
{
	[Fact]
	public void TheParticleToggleKeepsOnlyTheListedChildrenWhenOffAndTurnsAllBackOnWhenOn()
	{
		Play();
		// With particleFX left off, only Sparks and Glow stay active under Effects.
		Assert.True(Go("Effects").activeSelf && Go("FX_Sparks").activeSelf && Go("FX_Glow").activeSelf);
		Assert.False(Go("FX_Smoke").activeSelf || Go("FX_Dust").activeSelf);
		GameManager.instance.particleFX = true;
		// Toggling the object makes it reapply the setting, which turns every child back on.
		Run("disable Effects", "enable Effects");
		Assert.True(Go("FX_Smoke").activeSelf && Go("FX_Dust").activeSelf && Go("FX_Sparks").activeSelf);
	}

	[Fact]
	public void TheArrowPulsesBetweenItsTwoSizes()
	{
		Play();
		// Sampled every half second, the x scale is near 104–105.3 and then near 87.75–89, so the
		// arrow swings between a larger and a smaller size.
		Run("wait 0.5");
		Assert.InRange(Go("Arrow").transform.localScale.x, 104f, 105.3f);
		Run("wait 0.5");
		Assert.InRange(Go("Arrow").transform.localScale.x, 87.75f, 89f);
		Run("wait 0.5");
		Assert.InRange(Go("Arrow").transform.localScale.y, 59f, 60.2f);
	}

	[Theory]
	[InlineData("Japanese", "Label_RunAgain", 0f, 1f)]
	[InlineData("French", "Label_BuyMoreCoin", -7f, 25f)]
	[InlineData("German", "Label_RestorePurchases", -8f, 30f)]
	[InlineData("Mexico", "Label_RestartPause", -7f, 28f)]
	[InlineData("Italian", "Label_RestartPause", 20f, 1f)]
	[InlineData("French", "Label_Reward", -5f, 25f)]
	[InlineData("Spanish", "Label_Reward", 20f, 1f)]
	[InlineData("German", "Label_Upgrade", -6f, 25f)]
	public void CaptionsAreLaidOutByLanguageAndName(string language, string caption, float x, float scale)
	{
		Play();
		Localization.instance.currentLanguage = language;
		// Re-enabling applies the current language's layout. Every case expects y at -40 and
		// varies only x and the x scale. For example, French Label_Reward moves to x -5 with scale
		// 25.
		Run("disable " + caption, "enable " + caption);
		Assert.Equal(new Vector3(x, -40f, 0f), Go(caption).transform.localPosition);
		Assert.Equal(scale, Go(caption).transform.localScale.x);
	}

	[Fact]
	public void TheRunAgainCaptionKeepsItsPlaceAndEnglishRestoresIt()
	{
		Play();
		Localization.instance.currentLanguage = "Chinese";
		// Chinese then Spanish leaves the caption at x 0 with scale 30. Switching to English
		// afterwards moves it back to x 20.
		Run("disable Label_RunAgain", "enable Label_RunAgain");
		Localization.instance.currentLanguage = "Spanish";
		Run("disable Label_RunAgain", "enable Label_RunAgain");
		Assert.Equal(new Vector3(0f, -40f, 0f), Go("Label_RunAgain").transform.localPosition);
		Assert.Equal(30f, Go("Label_RunAgain").transform.localScale.x);
		Localization.instance.currentLanguage = "English";
		Run("disable Label_RunAgain", "enable Label_RunAgain");
		Assert.Equal(new Vector3(20f, -40f, 0f), Go("Label_RunAgain").transform.localPosition);
	}

	[Fact]
	public void EachEffectPairTurnsItsSlotOnAndOff()
	{
		Play();
		string[] effects = { "Stars", "LevelUp", "Protection", "Coins", "Gem", "Faedora", "Revive", "FavorGods", "Thief", "Land", "Swift", "Leaves", "BossHalo", "Parry" };
		// Slot i of particleFX must match effects[i], so this array's order is the order of the
		// slots.
		for (int i = 0; i < effects.Length; i++)
		{
			Run("send Player Enable" + effects[i]);
			Assert.True(Player_Particles.instance.particleFX[i].activeSelf, effects[i]);
			Run("send Player Disable" + effects[i]);
			Assert.False(Player_Particles.instance.particleFX[i].activeSelf, effects[i]);
		}
		// DisableAllParticles must also clear slots that were switched on just before it.
		Run("send Player EnableParry", "send Player EnableGem", "send Player DisableAllParticles");
		Assert.All(Player_Particles.instance.particleFX, fx => Assert.False(fx.activeSelf));
	}

	[Fact]
	public void FaedoraPushesItsHatUpAndResetsIt()
	{
		Play();
		Transform hat = Go("FaedoraHat").transform;
		Run("send Player EnableFaedora");
		// Enabling gives the hat an upward velocity of 10. Disabling puts it back at local y 1 and
		// stops it, wherever it had moved to (here y 7).
		Assert.Equal(new Vector3(0f, 10f, 0f), hat.rigidbody.velocity);
		hat.localPosition = new Vector3(0f, 7f, 0f);
		Run("send Player DisableFaedora");
		Assert.Equal(new Vector3(0f, 1f, 0f), hat.localPosition);
		Assert.Equal(Vector3.zero, hat.rigidbody.velocity);
	}
}

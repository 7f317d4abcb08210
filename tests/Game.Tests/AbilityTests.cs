/*
 * Drives the ability shop through the built scene: each test seeds PlayerPrefs, plays, clicks shop
 * buttons and then checks the saved keys, the coin totals, the labels and the printed sound lines.
 */
using UnityEngine;
using Xunit;

public class AbilityTests : SceneTest
{
	[Fact]
	public void BuyingWithAnExactBalanceOwnsTheAbilityAndLeavesZero()
	{
		// A balance of 363636 ends at 0 after the purchase, so it matches this ability's price
		// exactly; the manager's total and the saved key must both drop to 0.
		PlayerPrefs.SetInt("CoinTotal", 363636);
		Play();
		Run("click Button_Ability2");
		Assert.True(PlayerPrefs.HasKey("FrenziedBlade"));
		Assert.Equal(0, CoinManager.instance.coinTotal);
		Assert.Equal(0, PlayerPrefs.GetInt("CoinTotal", -1));
		Assert.Equal("0", Text("Label_MenuCoins"));
		Assert.Equal("Owned", Text("Label_Ability2"));
		Assert.True(Go("Label_Ability2").activeSelf);
		Assert.False(Go("Label_Level2").activeSelf);
		Assert.Null(Text("Label_BuyNow2"));
		Assert.Contains("PlayOneShot coinsMenu", Out);
	}

	[Fact]
	public void TooFewCoinsPlaysTheNeedMoreSoundAndBuysNothing()
	{
		// This balance is too small for the fifth ability, so the total stays unchanged and no
		// ownership key is written.
		PlayerPrefs.SetInt("CoinTotal", 3636362);
		Play();
		Run("click Button_Ability5");
		Assert.False(PlayerPrefs.HasKey("FavorOfGods"));
		Assert.Equal(3636362, CoinManager.instance.coinTotal);
		Assert.Contains("PlayOneShot needMoreCoin", Out);
	}

	[Fact]
	public void AnOwnedAbilityEquipsAndLocksTheShop()
	{
		// Owning an ability is a saved string under its own name; the second click then lands on a
		// disabled collider, so Faedora is not bought despite the large balance.
		PlayerPrefs.SetString("SwiftRunner", "SwiftRunner");
		PlayerPrefs.SetInt("CoinTotal", 99999999);
		Play();
		Run("click Button_Ability4", "click Button_Ability6");
		Assert.Equal("SwiftRunner", PlayerPrefs.GetString("RageAbility"));
		Assert.Equal("SwiftRunner", UIManager.instance.newAbility);
		Assert.Equal("Swift Runner is set as your rage ability", Text("Label_AbilitySet"));
		Assert.True(Go("AbilitySetPanel").activeSelf);
		Assert.Equal(2f, UIManager.instance.abilityCam.depth);
		Assert.All(UIManager.instance.abilityButtonColliders, c => Assert.False(c.enabled));
		Assert.Contains("Button_Ability6 does not respond", Out);
		Assert.False(PlayerPrefs.HasKey("Faedora"));
	}

	[Fact]
	public void TheFirstAbilityAlwaysEquips()
	{
		Play();
		Run("click Button_Ability1");
		Assert.Equal("Protection", PlayerPrefs.GetString("RageAbility"));
		Assert.Equal("Protection is set as your rage ability", Text("Label_AbilitySet"));
		Assert.True(Go("AbilitySetPanel").activeSelf);
	}
}

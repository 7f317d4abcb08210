using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : SceneTest
{
	[Fact]
	public void AnUnpaidPurchaseShowsTheStoresFailure()
	{
		Play();
		Run("click Button_Item7_PileOfGems");
		// The refusal replaces the item list with the result panel and grants no gems.
		Assert.Contains("Billing: purchase of gem100 refused", Out);
		Assert.Equal("Purchase Failed", Text("Label_PurchaseTitle"));
		Assert.Equal("The store could not complete the request. Please try again later.", Text("Label_PurchaseMessage"));
		Assert.True(Go("StorePurchaseResult").activeSelf);
		Assert.False(Go("StoreItems").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("GemTotal"));
	}

	[Fact]
	public void AnUnpaidPurchaseOnTheGameOverScreenShowsItsOwnPanel()
	{
		Play();
		Run("enable GameOverPanel", "click 500_HordeOfGems");
		Assert.Contains("Billing: purchase of gem500 refused", Out);
		Assert.Equal("Purchase Failed", Text("Label_GemPurchaseTitle"));
		Assert.True(Go("GemPurchaseResult").activeSelf);
		Assert.False(Go("GemOffer").activeSelf);
		// On the Game Over screen the failure hides GemOffer and leaves StoreItems as it was.
		Assert.True(Go("StoreItems").activeSelf);
	}

	[Fact]
	public void ACoinPackAddsToTheSavedBalanceAndCountsTheMenuUp()
	{
		Play();
		// The balance is saved after Play, and the manager also ends at 400250 = 400000 + 250, so
		// the pack adds to the saved value.
		PlayerPrefs.SetInt("CoinTotal", 400000);
		GoogleIAB.MarkPaidForTest("coin250");
		Run("click Button_Item9_SmallStackCoins");
		Assert.Equal(400250, PlayerPrefs.GetInt("CoinTotal"));
		Assert.Equal(400250, CoinManager.instance.coinTotal);
		Assert.Equal("You now have 400250 coins!", Text("Label_PurchaseMessage"));
		Assert.Equal("Purchase Complete", Text("Label_PurchaseTitle"));
		// Right after the purchase the menu still shows the old balance and the back button stays
		// off until the count-up ends.
		Assert.Equal("400000", Text("Label_MenuCoins"));
		Assert.False(Go("Button_StoreBack").GetComponent<Collider>().enabled);
		Run("wait 0.2");
		// At 0.2 s the shown count is strictly between old and new; by 0.7 s it reaches 400250 and
		// the back button works again.
		Assert.InRange(int.Parse(Text("Label_MenuCoins")), 400001, 400249);
		Run("wait 0.5");
		Assert.Equal("400250", Text("Label_MenuCoins"));
		Assert.True(Go("Button_StoreBack").GetComponent<Collider>().enabled);
		Assert.Contains("Billing: consumed coin250", Out);
		Assert.Contains("PlayOneShot levelUp", Out);
	}

	[Fact]
	public void TwoGemPacksOnTheGameOverScreenBothAddToTheSavedCount()
	{
		PlayerPrefs.SetInt("GemTotal", 10);
		Play();
		GoogleIAB.MarkPaidForTest("gem5");
		GoogleIAB.MarkPaidForTest("gem20");
		// 10 saved plus 5 plus 20 gives 35; GemOffer is re-enabled because the first purchase's
		// result hides it.
		Run("enable GameOverPanel", "click 5_HandfulOfGems", "enable GemOffer", "click 20_PouchGems");
		Assert.Equal(35, PlayerPrefs.GetInt("GemTotal"));
		Assert.Equal(35, CoinManager.instance.gemCount);
		Assert.Equal("You now have 35 gems!", Text("Label_GemPurchaseMessage"));
		Assert.Equal("Purchase Complete", Text("Label_GemPurchaseTitle"));
	}

	[Fact]
	public void AGemPackInTheStoreCountsTheMenuUp()
	{
		Play();
		GoogleIAB.MarkPaidForTest("gem5");
		Run("click Button_Item5_HandfulOfGems", "wait 1");
		Assert.Equal(5, PlayerPrefs.GetInt("GemTotal"));
		Assert.Equal("You now have 5 gems!", Text("Label_PurchaseMessage"));
		Assert.Equal("5", Text("Label_MenuGems"));
	}

	[Fact]
	public void BoostsSetTheirMultiplierAndTurnTheirButtonOff()
	{
		Play();
		GoogleIAB.MarkPaidForTest("10xp");
		GoogleIAB.MarkPaidForTest("doublecoins");
		// The message comes from the last purchase, double coins; each bought boost's button loses
		// its collider and reads Purchased.
		Run("click Button_Item4_XP10", "enable StoreItems", "click Button_Item14_DoubleCoins");
		Assert.Equal(10, XPManager.instance.xpMultiplier);
		Assert.Equal(2, CoinManager.instance.coinMultiplier);
		Assert.False(Go("Button_Item4_XP10").GetComponent<Collider>().enabled);
		Assert.False(Go("Button_Item14_DoubleCoins").GetComponent<Collider>().enabled);
		Assert.Equal("Purchased", Text("Label_Item4_XP10"));
		Assert.Equal("Purchased", Text("Label_Item14_DoubleCoins"));
		Assert.Equal("You now earn double coins!", Text("Label_PurchaseMessage"));
	}

	[Fact]
	public void UnlockAndMaxCharacterGrantTheirKeysLevelsWeaponsAndAbilities()
	{
		Play();
		GoogleIAB.MarkPaidForTest("unlocklioness");
		GoogleIAB.MarkPaidForTest("maxsting");
		Run("click Button_Item16_UnlockLioness", "enable StoreItems", "click Button_Item19_MaxSting");
		Assert.Equal(1, PlayerPrefs.GetInt("Lioness"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_Lioness"));
		Assert.Equal(10, PlayerPrefs.GetInt("Level_Sting"));
		Assert.Equal(10, XPManager.instance.level);
		Assert.Equal(1, PlayerPrefs.GetInt("Weapon5_Sting"));
		Assert.True(PlayerPrefs.HasKey("Faedora"));
		// Of buttons 6 to 9 only index 8 is expected to stay enabled after both purchases.
		Assert.Equal(new[] { false, false, true, false }, new[] { 6, 7, 8, 9 }.Select(i => IAP_Manager.instance.buttons[i].enabled));
		Assert.Equal("Purchased", Text("Label_Item19_MaxSting"));
	}

	[Fact]
	public void ProVersionTurnsAdsAndPenaltiesOff()
	{
		Play();
		GoogleIAB.MarkPaidForTest("proversion");
		// EnableBannerAds after the purchase must not show a banner; the removal line is expected
		// instead.
		Run("click Button_ProVersion", "send Plugins EnableBannerAds");
		Assert.True(PlayerPrefs.HasKey("ProVersion"));
		Assert.False(PluginsManager.canDisplayAd);
		Assert.False(CoinManager.instance.coinPenalty);
		Assert.False(XPManager.instance.xpPenalty);
		Assert.Contains("AdMob: banner removed", Out);
		Assert.DoesNotContain("banner shown", Out);
	}

	[Theory]
	[InlineData(true, false, 4398f)]
	[InlineData(false, true, 4407f)]
	[InlineData(false, false, 0f)]
	public void TheStoreCameraMovesByTheScreenFlag(bool is720x1280, bool is960x640, float y)
	{
		// The flags are set after Awake and before the first Starts: 720x1280 puts the camera at y
		// 4398, 960x640 at 4407, and neither leaves it at 0.
		Play(() => { UIManager.instance.is720x1280 = is720x1280; UIManager.instance.is960x640 = is960x640; });
		GoogleIAB.MarkPaidForTest("gem5");
		Run("click Button_Item5_HandfulOfGems");
		Assert.Equal(y, IAP_Manager.instance.storeViewCam.localPosition.y);
	}

	[Fact]
	public void TheInventoryAnswerConsumesEachProductById()
	{
		Play();
		// One more frame delivers the inventory answer queued at start-up; consuming by id prints
		// each product name, with coin20000 expected twice.
		Engine.Step(Program.Frame);
		Assert.Equal(2, Count("Billing: consumed coin20000"));
		Assert.Equal(1, Count("Billing: consumed proversion"));
		// No line may name the GoogleSkuInfo type, as it would if an info object itself were
		// written out in place of the id.
		Assert.DoesNotContain("GoogleSkuInfo", Out);
	}
}

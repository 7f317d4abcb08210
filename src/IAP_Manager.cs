/*
 * Grants in-app purchase rewards through the GoogleIAB plugin and shows the result in either the
 * store view or the game-over panels. Start subscribes the success and failure handlers and
 * queries the nine gem and coin SKUs, and CheckConsumables then consumes every SKU the query
 * returns. PurchaseSuccessful writes each reward into PlayerPrefs, refreshes CoinManager or
 * XPManager, and marks one-time items as owned. For currency packs it adds to totals cached by
 * CachePrefs and animates the menu counter with IncreaseCoin or IncreaseGem. Those coroutines end
 * by calling CachePrefs again, so the cached totals follow the stored ones from one purchase to
 * the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class IAP_Manager : MonoBehaviour {
	
	/// <summary>
	/// Set in Start to the most recently started instance, so other scripts reach this manager
	/// through it.
	/// </summary>
	public static IAP_Manager instance;
	
	public Transform storeViewCam;
	
	/// <summary>
	/// Target totals computed in PurchaseSuccessful and passed to the count-up coroutines.
	/// </summary>
	int newGemTotal;
	int newCoinTotal;
	
	/// <summary>
	/// Totals last loaded by CachePrefs. Currency purchases add to these instead of rereading
	/// PlayerPrefs, and the coroutines also overwrite them with intermediate counts while
	/// animating.
	/// </summary>
	int oldGemTotal;
	int oldCoinTotal;
	
	/// <summary>
	/// Indexed by product in PurchaseSuccessful: 0–3 are the XP products, 4–5 the coin multipliers,
	/// 6–7 the character unlocks, and 8–10 the max and bundle packs. Disabling a collider removes
	/// it from raycasts, which is how an owned item's button stops responding.
	/// </summary>
	public Collider[] buttons;
	
	/// <summary>
	/// Parallel to buttons: the label at the same index gets the store62 text once that item is
	/// owned.
	/// </summary>
	public UILabel[] purchaseLabels;
	/// <summary>
	/// Index 0 shows the coin count and index 1 the gem count during the count-up coroutines.
	/// </summary>
	public UILabel[] menuLabels;
	
	/// <summary>
	/// Disabled for as long as a count-up coroutine runs and re-enabled when it ends.
	/// </summary>
	public Collider buttonBack;
	
	static Dictionary<string, int> ade;
	
	/// <summary>
	/// Registers the purchase handlers before any purchase can complete, then asks the plugin for
	/// the inventory of the nine currency SKUs. The answer arrives later through
	/// queryInventorySucceededEvent, which CheckConsumables handles.
	/// </summary>
	void Start()
	{
		instance = this;
		
		GoogleIABManager.purchaseSucceededEvent += PurchaseSuccessful;
		GoogleIABManager.purchaseFailedEvent += PurchaseFailed;
		
		string[] skus = new string[] {"gem5", "gem20", "gem100", "gem500", "coin250", "coin750", "coin2500",
			"coin7500", "coin20000"};
		GoogleIAB.queryInventory( skus );
		GoogleIABManager.queryInventorySucceededEvent += CheckConsumables;
	}
	
	/// <summary>
	/// Loads the stored totals as the base for the next currency purchase, and a missing key yields
	/// 0. It must run before PurchaseSuccessful handles a gem or coin pack, because the sum starts
	/// from whatever these fields hold.
	/// </summary>
	public void CachePrefs()
	{
		oldCoinTotal = PlayerPrefs.GetInt("CoinTotal");
		oldGemTotal = PlayerPrefs.GetInt("GemTotal");
	}
	
	
	/// <summary>
	/// Consumes every SKU in the inventory result, whether or not it appears in purchases, so the
	/// gem and coin packs can be bought again. Null entries are skipped.
	/// </summary>
	void CheckConsumables(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
		foreach (GoogleSkuInfo skuInfo in skus) {
			if(skuInfo != null)
			{
				GoogleIAB.consumeProduct ( skuInfo.productId );
			}
		}
	}
	
	/// <summary>
	/// Moves the store camera to a height that depends on resolution, fills title and message slot
	/// 0 with the restore texts, and swaps storeAssets[0] out for storeAssets[2].
	/// </summary>
	void restoreTransactionsSuccessful()
	{
		// Only Y changes and X and Z are kept. A resolution in neither group leaves the camera
		// where it is.
		if(UIManager.instance.is1136x640 || UIManager.instance.is600x1024 ||
			UIManager.instance.is1200x1920 || UIManager.instance.is480x800 || UIManager.instance.is720x1280)
		{
			storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4398, storeViewCam.localPosition.z);
		}else{
			if(UIManager.instance.is1024x768 || UIManager.instance.is960x640)
			{
				storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4407, storeViewCam.localPosition.z);
			}
		}
		
		UIManager.instance.purchaseTitle[0].text = Localization.instance.Get("store66");
		UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store67");
		
		UIManager.instance.storeAssets[2].gameObject.SetActive(true);
		UIManager.instance.storeAssets[0].gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Same layout switch as restoreTransactionsSuccessful, but with the failure texts. The error
	/// argument is not used.
	/// </summary>
	void restoreTransactionsFailed(string error)
	{
		if(UIManager.instance.is1136x640 || UIManager.instance.is600x1024 ||
			UIManager.instance.is1200x1920 || UIManager.instance.is480x800 || UIManager.instance.is720x1280)
		{
			storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4398, storeViewCam.localPosition.z);
		}else{
			if(UIManager.instance.is1024x768 || UIManager.instance.is960x640)
			{
				storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4407, storeViewCam.localPosition.z);
			}
		}
		
		UIManager.instance.purchaseTitle[0].text = Localization.instance.Get("store68");
		UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store69");
		
		UIManager.instance.storeAssets[2].gameObject.SetActive(true);
		UIManager.instance.storeAssets[0].gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Dispatches on productId. An id not listed matches no case and goes straight to the shared
	/// display below the switch, which runs after every success.
	/// </summary>
	void PurchaseSuccessful(GooglePurchase transaction)
	{
		switch(transaction.productId)
		{
		// XP products store a marker string and let XPManager.XPMod recompute from the stored
		// keys. The button and label at the matching index are then marked as owned.
		case "2xp":
			PlayerPrefs.SetString("XPMod2", "XPMod2");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store70");
			XPManager.instance.XPMod();
			buttons[0].enabled = false;
			purchaseLabels[0].text = Localization.instance.Get("store62");
			break;
		case "3xp":
			PlayerPrefs.SetString("XPMod3", "XPMod3");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store71");
			XPManager.instance.XPMod();
			buttons[1].enabled = false;
			purchaseLabels[1].text = Localization.instance.Get("store62");
			break;
		case "5xp":
			PlayerPrefs.SetString("XPMod5", "XPMod5");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store72");
			XPManager.instance.XPMod();
			buttons[2].enabled = false;
			purchaseLabels[2].text = Localization.instance.Get("store62");
			break;
		case "10xp":
			PlayerPrefs.SetString("XPMod10", "XPMod10");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store73");
			XPManager.instance.XPMod();
			buttons[3].enabled = false;
			purchaseLabels[3].text = Localization.instance.Get("store62");
			break;
		// For gem packs with oldGemTotal 30, gem5 gives 35, which is saved and read back into
		// CoinManager.gemCount. When UIPanels[1] is inactive, the message goes to slot 0 and
		// IncreaseGem animates the label. When it is active, only slot 1 is set and no CachePrefs
		// call follows, so oldGemTotal keeps its old value until CachePrefs runs again.
		case "gem5":
			newGemTotal = oldGemTotal + 5;
			PlayerPrefs.SetInt("GemTotal", newGemTotal);
			CoinManager.instance.gemCount = PlayerPrefs.GetInt("GemTotal");
			if(!UIManager.instance.UIPanels[1].activeSelf)
			{
				UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
				// The coroutine is started by its name as a string, so renaming IncreaseGem breaks
				// this call only at run time.
				StartCoroutine("IncreaseGem", newGemTotal);
			}else{
				UIManager.instance.purchaseMessage[1].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
			}
			 
			// Consumed after the reward is granted so the same pack can be bought again.
			GoogleIAB.consumeProduct ( "gem5" );
			break;
		case "gem20":
			newGemTotal = oldGemTotal + 20;
			PlayerPrefs.SetInt("GemTotal", newGemTotal);
			CoinManager.instance.gemCount = PlayerPrefs.GetInt("GemTotal");
			if(!UIManager.instance.UIPanels[1].activeSelf)
			{
				UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
				StartCoroutine("IncreaseGem", newGemTotal);
			}else{
				UIManager.instance.purchaseMessage[1].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
			}
			
			GoogleIAB.consumeProduct ( "gem20" );
			break;
		case "gem100":
			newGemTotal = oldGemTotal + 100;
			PlayerPrefs.SetInt("GemTotal", newGemTotal);
			CoinManager.instance.gemCount = PlayerPrefs.GetInt("GemTotal");
			if(!UIManager.instance.UIPanels[1].activeSelf)
			{
				UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
				StartCoroutine("IncreaseGem", newGemTotal);
			}else{
				UIManager.instance.purchaseMessage[1].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
			}
			
			GoogleIAB.consumeProduct ( "gem100" );
			break;
		case "gem500":
			newGemTotal = oldGemTotal + 500;
			PlayerPrefs.SetInt("GemTotal", newGemTotal);
			CoinManager.instance.gemCount = PlayerPrefs.GetInt("GemTotal");
			if(!UIManager.instance.UIPanels[1].activeSelf)
			{
				UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
				StartCoroutine("IncreaseGem", newGemTotal);
			}else{
				UIManager.instance.purchaseMessage[1].text = Localization.instance.Get("store74") + " " +
					PlayerPrefs.GetInt("GemTotal") + " " + Localization.instance.Get("store75");
			}
			
			GoogleIAB.consumeProduct ( "gem500" );
			break;
		// Coin packs always write message slot 0 and always start IncreaseCoin, whichever panel is
		// showing. For example, oldCoinTotal 100 plus coin250 saves 350.
		case "coin250":
			newCoinTotal = oldCoinTotal + 250;
			PlayerPrefs.SetInt("CoinTotal", newCoinTotal);
			CoinManager.instance.coinTotal = PlayerPrefs.GetInt("CoinTotal");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
				PlayerPrefs.GetInt("CoinTotal") + " " + Localization.instance.Get("store76");
			StartCoroutine("IncreaseCoin", newCoinTotal);
			GoogleIAB.consumeProduct ( "coin250" );
			break;
		case "coin750":
			newCoinTotal = oldCoinTotal + 750;
			PlayerPrefs.SetInt("CoinTotal", newCoinTotal);
			CoinManager.instance.coinTotal = PlayerPrefs.GetInt("CoinTotal");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
				PlayerPrefs.GetInt("CoinTotal") + " " + Localization.instance.Get("store76");
			StartCoroutine("IncreaseCoin", newCoinTotal);
			GoogleIAB.consumeProduct ( "coin750" );
			break;
		case "coin2500":
			newCoinTotal = oldCoinTotal + 2500;
			PlayerPrefs.SetInt("CoinTotal", newCoinTotal);
			CoinManager.instance.coinTotal = PlayerPrefs.GetInt("CoinTotal");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
				PlayerPrefs.GetInt("CoinTotal") + " " + Localization.instance.Get("store76");
			StartCoroutine("IncreaseCoin", newCoinTotal);
			GoogleIAB.consumeProduct ( "coin2500" );
			break;
		case "coin7500":
			newCoinTotal = oldCoinTotal + 7500;
			PlayerPrefs.SetInt("CoinTotal", newCoinTotal);
			CoinManager.instance.coinTotal = PlayerPrefs.GetInt("CoinTotal");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
				PlayerPrefs.GetInt("CoinTotal") + " " + Localization.instance.Get("store76");
			StartCoroutine("IncreaseCoin", newCoinTotal);
			GoogleIAB.consumeProduct ( "coin7500" );
			break;
		case "coin20000":
			newCoinTotal = oldCoinTotal + 20000;
			PlayerPrefs.SetInt("CoinTotal", newCoinTotal);
			CoinManager.instance.coinTotal = PlayerPrefs.GetInt("CoinTotal");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store74") + " " +
				PlayerPrefs.GetInt("CoinTotal") + " " + Localization.instance.Get("store76");
			StartCoroutine("IncreaseCoin", newCoinTotal);
			GoogleIAB.consumeProduct ( "coin20000" );
			break;
		// Stores the multiplier itself, 2 here and 3 for triplecoins, and has CoinManager reload
		// it through CacheMultiplier.
		case "doublecoins":
			PlayerPrefs.SetInt("DoubleCoins", 2);
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store77");
			CoinManager.instance.CacheMultiplier();
			buttons[4].enabled = false;
			purchaseLabels[4].text = Localization.instance.Get("store62");
			break;
		case "triplecoins":
			PlayerPrefs.SetInt("TripleCoins", 3);
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store78");
			CoinManager.instance.CacheMultiplier();
			buttons[5].enabled = false;
			purchaseLabels[5].text = Localization.instance.Get("store62");
			break;
		// An unlock also sets the character's level key to 1.
		case "unlocklioness":
			PlayerPrefs.SetInt("Lioness", 1);
			PlayerPrefs.SetInt("Level_Lioness", 1);
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store79");
			buttons[6].enabled = false;
			purchaseLabels[6].text = Localization.instance.Get("store62");
			break;
		case "unlocksting":
			PlayerPrefs.SetInt("Sting", 1);
			PlayerPrefs.SetInt("Level_Sting", 1);
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store80");
			buttons[7].enabled = false;
			purchaseLabels[7].text = Localization.instance.Get("store62");
			break;
		// Grants the character at level 10 with all armor and weapon keys set, resets its stored
		// experience to 0, and has XPManager.CachePlayerLevel reload it. Unlock button 6 is
		// disabled too, because this pack already sets the Lioness key.
		case "maxlioness":
			PlayerPrefs.SetString("MaxLioness", "MaxLioness");
			PlayerPrefs.SetInt("Lioness", 1);
			PlayerPrefs.SetInt("Level_Lioness", 10);
			PlayerPrefs.SetString("FrenziedBlade", "FrenziedBlade");
			PlayerPrefs.SetString("SwiftRunner", "SwiftRunner");
			PlayerPrefs.SetString("KingOfThieves", "KingOfThieves");
			PlayerPrefs.SetString("FavorOfGods", "FavorOfGods");
			PlayerPrefs.SetString("Faedora", "Faedora");
			PlayerPrefs.SetInt("Armor_Lioness1", 1);
			PlayerPrefs.SetInt("Armor_Lioness2", 1);
			PlayerPrefs.SetInt("Weapon1_Lioness", 1);
			PlayerPrefs.SetInt("Weapon2_Lioness", 1);
			PlayerPrefs.SetInt("Weapon3_Lioness", 1);
			PlayerPrefs.SetInt("Weapon4_Lioness", 1);
			PlayerPrefs.SetInt("Weapon5_Lioness", 1);
			PlayerPrefs.SetFloat("Experience_Lioness", 0f);
			XPManager.instance.CachePlayerLevel();
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store81");
			buttons[6].enabled = false;
			buttons[8].enabled = false;
			purchaseLabels[6].text = Localization.instance.Get("store62");
			purchaseLabels[8].text = Localization.instance.Get("store62");
			break;
		case "maxsting":
			PlayerPrefs.SetString("MaxSting", "MaxSting");
			PlayerPrefs.SetInt("Sting", 1);
			PlayerPrefs.SetInt("Level_Sting", 10);
			PlayerPrefs.SetString("FrenziedBlade", "FrenziedBlade");
			PlayerPrefs.SetString("SwiftRunner", "SwiftRunner");
			PlayerPrefs.SetString("KingOfThieves", "KingOfThieves");
			PlayerPrefs.SetString("FavorOfGods", "FavorOfGods");
			PlayerPrefs.SetString("Faedora", "Faedora");
			PlayerPrefs.SetInt("Armor_Sting1", 1);
			PlayerPrefs.SetInt("Armor_Sting2", 1);
			PlayerPrefs.SetInt("Weapon1_Sting", 1);
			PlayerPrefs.SetInt("Weapon2_Sting", 1);
			PlayerPrefs.SetInt("Weapon3_Sting", 1);
			PlayerPrefs.SetInt("Weapon4_Sting", 1);
			PlayerPrefs.SetInt("Weapon5_Sting", 1);
			PlayerPrefs.SetFloat("Experience_Sting", 0f);
			XPManager.instance.CachePlayerLevel();
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store82");
			buttons[7].enabled = false;
			buttons[9].enabled = false;
			purchaseLabels[7].text = Localization.instance.Get("store62");
			purchaseLabels[9].text = Localization.instance.Get("store62");
			break;
		// Applies the keys of both max packs at once and disables both unlock buttons as well as
		// its own button 10.
		case "epicrunner":
			PlayerPrefs.SetString("EpicRunner", "EpicRunner");
			PlayerPrefs.SetInt("Sting", 1);
			PlayerPrefs.SetInt("Level_Sting", 10);
			PlayerPrefs.SetInt("Lioness", 1);
			PlayerPrefs.SetInt("Level_Lioness", 10);
			PlayerPrefs.SetString("FrenziedBlade", "FrenziedBlade");
			PlayerPrefs.SetString("SwiftRunner", "SwiftRunner");
			PlayerPrefs.SetString("KingOfThieves", "KingOfThieves");
			PlayerPrefs.SetString("FavorOfGods", "FavorOfGods");
			PlayerPrefs.SetString("Faedora", "Faedora");
			PlayerPrefs.SetInt("Armor_Sting1", 1);
			PlayerPrefs.SetInt("Armor_Sting2", 1);
			PlayerPrefs.SetInt("Armor_Lioness1", 1);
			PlayerPrefs.SetInt("Armor_Lioness2", 1);
			PlayerPrefs.SetInt("Weapon1_Sting", 1);
			PlayerPrefs.SetInt("Weapon2_Sting", 1);
			PlayerPrefs.SetInt("Weapon3_Sting", 1);
			PlayerPrefs.SetInt("Weapon4_Sting", 1);
			PlayerPrefs.SetInt("Weapon5_Sting", 1);
			PlayerPrefs.SetInt("Weapon1_Lioness", 1);
			PlayerPrefs.SetInt("Weapon2_Lioness", 1);
			PlayerPrefs.SetInt("Weapon3_Lioness", 1);
			PlayerPrefs.SetInt("Weapon4_Lioness", 1);
			PlayerPrefs.SetInt("Weapon5_Lioness", 1);
			PlayerPrefs.SetFloat("Experience_Sting", 0f);
			PlayerPrefs.SetFloat("Experience_Lioness", 0f);
			XPManager.instance.CachePlayerLevel();
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store83");
			buttons[6].enabled = false;
			buttons[7].enabled = false;
			buttons[10].enabled = false;
			purchaseLabels[6].text = Localization.instance.Get("store62");
			purchaseLabels[7].text = Localization.instance.Get("store62");
			purchaseLabels[10].text = Localization.instance.Get("store62");
			break;
		// The message here is a literal English string, not a Localization key.
		case "proversion":
			PlayerPrefs.SetString("ProVersion", "ProVersion");
			UIManager.instance.purchaseMessage[0].text = "Ads will no longer display and you will gain coin and XP at a faster rate!";
			PluginsManager.instance.DisableAllAds();
			break;
		}
		// The shared tail picks the store view or the gameOverPanels set depending on whether
		// UIPanels[1] is active, the same test the gem cases use, and sets the title in the
		// matching slot.
		if(!UIManager.instance.UIPanels[1].activeSelf)
		{
			if(UIManager.instance.is1136x640 || UIManager.instance.is600x1024 ||
				UIManager.instance.is1200x1920 || UIManager.instance.is480x800  || UIManager.instance.is720x1280)
			{
				storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4398, storeViewCam.localPosition.z);
			}else{
				if(UIManager.instance.is1024x768 || UIManager.instance.is960x640)
				{
					storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4407, storeViewCam.localPosition.z);
				}
			}
			UIManager.instance.storeAssets[2].gameObject.SetActive(true);
			UIManager.instance.storeAssets[0].gameObject.SetActive(false);
			UIManager.instance.purchaseTitle[0].text = Localization.instance.Get("store84");
		}else{
			UIManager.instance.gameOverPanels[4].SetActive(true);
			UIManager.instance.gameOverPanels[3].SetActive(false);
			UIManager.instance.purchaseTitle[1].text = Localization.instance.Get("store84");
		}
		// Plays for every successful purchase, including ids that matched no case.
		AudioSound.instance.audio.PlayOneShot(AudioSound.instance.levelUp);
	}
	
	/// <summary>
	/// Shows the failure texts in whichever view is active, using the same UIPanels[1] test as
	/// PurchaseSuccessful. The error and response arguments are not used.
	/// </summary>
	void PurchaseFailed(string error, int response)
	{
		if(!UIManager.instance.UIPanels[1].activeSelf)
		{
			if(UIManager.instance.is1136x640 || UIManager.instance.is600x1024 ||
				UIManager.instance.is1200x1920 || UIManager.instance.is480x800 || UIManager.instance.is720x1280)
			{
				storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4398, storeViewCam.localPosition.z);
			}else{
				if(UIManager.instance.is1024x768 || UIManager.instance.is960x640)
				{
					storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4407, storeViewCam.localPosition.z);
				}
			}
			
			UIManager.instance.purchaseTitle[0].text = Localization.instance.Get("store85");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store69");
			
			UIManager.instance.storeAssets[2].gameObject.SetActive(true);
			UIManager.instance.storeAssets[0].gameObject.SetActive(false);
		}else{
			UIManager.instance.gameOverPanels[4].SetActive(true);
			UIManager.instance.gameOverPanels[3].SetActive(false);
			UIManager.instance.purchaseTitle[1].text = Localization.instance.Get("store85");
			UIManager.instance.purchaseMessage[1].text = Localization.instance.Get("store69");
		}
	}
	
	/// <summary>
	/// Same pattern with the cancel texts. The game-over branch uses store88 for the message, while
	/// the store branch uses store87.
	/// </summary>
	void PurchaseCancelled(string error)
	{
		if(!UIManager.instance.UIPanels[1].activeSelf)
		{     
			if(UIManager.instance.is1136x640 || UIManager.instance.is600x1024 ||
				UIManager.instance.is1200x1920 || UIManager.instance.is480x800 || UIManager.instance.is720x1280)
			{
				storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4398, storeViewCam.localPosition.z);
			}else{
				if(UIManager.instance.is1024x768 || UIManager.instance.is960x640)
				{
					storeViewCam.localPosition = new Vector3(storeViewCam.localPosition.x, 4407, storeViewCam.localPosition.z);
				}
			}
			
			UIManager.instance.purchaseTitle[0].text = Localization.instance.Get("store86");
			UIManager.instance.purchaseMessage[0].text = Localization.instance.Get("store87");
			
			UIManager.instance.storeAssets[2].gameObject.SetActive(true);
			UIManager.instance.storeAssets[0].gameObject.SetActive(false);
		}else{
			UIManager.instance.gameOverPanels[4].SetActive(true);
			UIManager.instance.gameOverPanels[3].SetActive(false);
			UIManager.instance.purchaseTitle[1].text = Localization.instance.Get("store86");
			UIManager.instance.purchaseMessage[1].text = Localization.instance.Get("store88");
		}
	}



			/// <summary>
			/// Counts menuLabels[0] up to coin over about half a second. Each frame lerps from the
			/// value last shown rather than from the starting one, so the count moves fast at
			/// first. From 100 toward 350 at progress 0.2 it shows 150, and the next frame starts
			/// from 150. The first frame has progress 0 because timer only grows after the yield.
			/// </summary>
			IEnumerator IncreaseCoin(int coin)
			{
		buttonBack.enabled = false;
				float timer = 0f;
				
				while(timer < 0.5f)
				{
					float progress = timer/0.5f;
			
					// The cast truncates toward zero, so small steps can round down and leave the
					// value short of coin when the loop ends.
					oldCoinTotal = (int)Mathf.Lerp(oldCoinTotal, coin, progress);
			
					menuLabels[0].text = oldCoinTotal.ToString();
					
					
					
					yield return null;
					
					timer += Time.deltaTime;
				}
		// The exact target is set after the loop because truncation may have left the shown value
		// below coin.
		AudioSound.instance.audio.PlayOneShot(AudioSound.instance.enemyBlock);
		oldCoinTotal = coin;
		menuLabels[0].text = coin.ToString();
		buttonBack.enabled = true;
		// Reloads both cached totals from PlayerPrefs so the next purchase adds to the saved
		// value.
		CachePrefs();
			}
			
			/// <summary>
			/// Gem counterpart of IncreaseCoin. It drives menuLabels[1] and oldGemTotal the same
			/// way and finishes on the exact gem value.
			/// </summary>
			IEnumerator IncreaseGem(int gem)
			{
		buttonBack.enabled = false;
				float timer = 0f;
				
				while(timer < 0.5f)
				{
					float progress = timer/0.5f;
			
					// The same interpolation from the last shown value: from 30 toward 130 at
					// progress 0.5 it shows 80.
					oldGemTotal = (int)Mathf.Lerp(oldGemTotal, gem, progress);
			
					menuLabels[1].text = oldGemTotal.ToString();
					
					
					
					yield return null;
					
					timer += Time.deltaTime;
				}
					AudioSound.instance.audio.PlayOneShot(AudioSound.instance.enemyBlock);
		
		oldGemTotal = gem;
		menuLabels[1].text = gem.ToString();
		
		// Re-enabled only after the final value is shown and before the totals are reloaded.
		buttonBack.enabled = true;
		CachePrefs();
			}
}

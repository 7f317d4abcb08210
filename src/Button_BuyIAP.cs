/*
 * Starts a Google Play in-app purchase, choosing the product ID from the exact name of the
 * GameObject this component sits on. OnClick hands off to BuyIAP. BuyIAP first refreshes
 * IAP_Manager's cached balances and then matches the object name against a fixed list of button
 * names. Several names lead to the same product, so differently named buttons can sell one item. A
 * name that matches no case leaves the switch without starting a purchase, though CachePrefs has
 * already run.
 */
using UnityEngine;

public class Button_BuyIAP : MonoBehaviour
{
	/// <summary>
	/// Private and not called from this class, so it runs only when something invokes it by name.
	/// </summary>
	private void OnClick()
	{
		BuyIAP();
	}
	
	private void BuyIAP()
	{
		// The store adds a purchase to the balances cached here, so they are read fresh first.
		IAP_Manager.instance.CachePrefs();
		// The match is on the whole, case-sensitive object name, so renaming a button in the scene
		// makes it fall through every case and buy nothing.
		switch(gameObject.name)
        {
            case "Button_Item1_XPDouble":
            {
                GoogleIAB.purchaseProduct("2xp");
			    break;
            }
            case "Button_Item2_XPTriple":
            {
                GoogleIAB.purchaseProduct("3xp");
			    break;
            }
            case "Button_Item3_XP5":
            {
                GoogleIAB.purchaseProduct("5xp");
			    break;
            }
            case "Button_Item4_XP10":
            {
                GoogleIAB.purchaseProduct("10xp");
			    break;
            }
            case "Button_Item5_HandfulOfGems":
            {
                GoogleIAB.purchaseProduct("gem5");
			    break;
            }
            case "Button_Item6_PouchGems":
            {
                GoogleIAB.purchaseProduct("gem20");
			    break;
            }
            case "Button_Item7_PileOfGems":
            {
                GoogleIAB.purchaseProduct("gem100");
			    break;
            }
            case "Button_Item8_HordeOfGems":
            {
                GoogleIAB.purchaseProduct("gem500");
			    break;
            }
            case "Button_Item9_SmallStackCoins":
            {
                GoogleIAB.purchaseProduct("coin250");
			    break;
            }
            case "Button_Item10_LargeStackCoins":
            {
                GoogleIAB.purchaseProduct("coin750");
			    break;
            }
            case "Button_Item11_SackCoins":
            {
                GoogleIAB.purchaseProduct("coin2500");
			    break;
            }
            case "Button_Item12_HordeCoins":
            {
                GoogleIAB.purchaseProduct("coin7500");
			    break;
            }
            case "Button_Item13_MountainCoins":
            {
                GoogleIAB.purchaseProduct("coin20000");
			    break;
            }
            case "Button_Item14_DoubleCoins":
            {
                GoogleIAB.purchaseProduct("doublecoins");
			    break;
            }
            case "Button_Item15_TripleCoins":
            {
                GoogleIAB.purchaseProduct("triplecoins");
			    break;
            }
			case "Button_Item16_UnlockLioness":
			{
				GoogleIAB.purchaseProduct("unlocklioness");
				break;
			}
			case "Button_Item17_UnlockSting":
			{
				GoogleIAB.purchaseProduct("unlocksting");
				break;
			}
			case "Button_Item18_MaxLioness":
			{
				GoogleIAB.purchaseProduct("maxlioness");
				break;
			}
			case "Button_Item19_MaxSting":
			{
				GoogleIAB.purchaseProduct("maxsting");
				break;
			}
			case "Button_Item20_EpicRunner":
			{
				GoogleIAB.purchaseProduct("epicrunner");
				break;
			}
            // These short names repeat the four gem products above, so "5_HandfulOfGems" and
            // "Button_Item5_HandfulOfGems" both request "gem5".
            case "5_HandfulOfGems":
            {
                GoogleIAB.purchaseProduct("gem5");
                break;
            }
            case "20_PouchGems":
            {
                GoogleIAB.purchaseProduct("gem20");
                break;
            }
            case "100_PileOfGems":
            {
                GoogleIAB.purchaseProduct("gem100");
                break;
            }
            case "500_HordeOfGems":
            {
                GoogleIAB.purchaseProduct("gem500");
                break;
            }
            // The one product with no numbered "Button_Item" name; only an object named exactly
            // "Button_ProVersion" requests it.
            case "Button_ProVersion":
            {
                GoogleIAB.purchaseProduct("proversion");
                break;
            }
        }
	}
}

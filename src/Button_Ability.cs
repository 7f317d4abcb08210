/*
 * Handles clicks on the six ability buttons of a menu, using the GameObject name to decide whether
 * to buy or equip a rage ability. Ownership and the equipped choice persist in PlayerPrefs, and
 * coins come from CoinManager.instance.coinTotal. OnClick sets the shared price field before
 * calling BuyAbility, which spends the coins and records ownership. A later click on an owned
 * ability writes RageAbility and calls EquipAbility, which opens the confirmation panel above the
 * ability buttons.
 */
using UnityEngine;

public class Button_Ability : MonoBehaviour {

    /// <summary>
    /// Cost of the ability being bought; OnClick writes it immediately before each BuyAbility call,
    /// which reads it.
    /// </summary>
    int price;
    public GameObject labelLevelGO;
    public GameObject[] labelAbility;
    public GameObject menuCoinLabel;

    private void OnClick()
    {
        // Button_Ability1 needs no purchase. The other five check a PlayerPrefs key named after
        // the ability, buying when it is absent and equipping when it is present. A successful
        // purchase does not equip in the same click, and if the level check fails on an unowned
        // ability the click does nothing.
        switch (gameObject.name)
        {
            case "Button_Ability1":
                UIManager.instance.abilitySetLabel.text = Localization.instance.Get("ability1");
                UIManager.instance.newAbility = "Protection";
                PlayerPrefs.SetString("RageAbility", "Protection");
                EquipAbility();
                break;
            case "Button_Ability2":
                if (XPManager.instance.level >= 0 && !PlayerPrefs.HasKey("FrenziedBlade"))
                {
                    price = 363636;
                    BuyAbility();
                }
                else if (PlayerPrefs.HasKey("FrenziedBlade"))
                {
                    UIManager.instance.abilitySetLabel.text = Localization.instance.Get("ability3");
                    UIManager.instance.newAbility = "FrenziedBlade";
                    PlayerPrefs.SetString("RageAbility", "FrenziedBlade");
                    EquipAbility();
                }
                break;
            case "Button_Ability3":
                if (XPManager.instance.level >= 0 && !PlayerPrefs.HasKey("KingOfThieves"))
                {
                    price = 363636;
                    BuyAbility();
                }
                else if (PlayerPrefs.HasKey("KingOfThieves"))
                {
                    UIManager.instance.abilitySetLabel.text = Localization.instance.Get("ability7");
                    UIManager.instance.newAbility = "KingOfThieves";
                    PlayerPrefs.SetString("RageAbility", "KingOfThieves");
                    EquipAbility();
                }
                break;
            case "Button_Ability4":
                if (XPManager.instance.level >= 0 && !PlayerPrefs.HasKey("SwiftRunner"))
                {
                    price = 363636;
                    BuyAbility();
                }
                else if (PlayerPrefs.HasKey("SwiftRunner"))
                {
                    UIManager.instance.abilitySetLabel.text = Localization.instance.Get("ability5");
                    UIManager.instance.newAbility = "SwiftRunner";
                    PlayerPrefs.SetString("RageAbility", "SwiftRunner");
                    EquipAbility();
                }
                break;
            case "Button_Ability5":
                if (XPManager.instance.level >= 0 && !PlayerPrefs.HasKey("FavorOfGods"))
                {
                    price = 3636363;
                    BuyAbility();
                }
                else if (PlayerPrefs.HasKey("FavorOfGods"))
                {
                    UIManager.instance.abilitySetLabel.text = Localization.instance.Get("ability9");
                    UIManager.instance.newAbility = "FavorOfGods";
                    PlayerPrefs.SetString("RageAbility", "FavorOfGods");
                    EquipAbility();
                }
                break;
            case "Button_Ability6":
                if (XPManager.instance.level >= 0 && !PlayerPrefs.HasKey("Faedora"))
                {
                    price = 36363636;
                    BuyAbility();
                }
                else if (PlayerPrefs.HasKey("Faedora"))
                {
                    UIManager.instance.abilitySetLabel.text = Localization.instance.Get("ability11");
                    UIManager.instance.newAbility = "Faedora";
                    PlayerPrefs.SetString("RageAbility", "Faedora");
                    EquipAbility();
                }
                break;
        }
    }

    void BuyAbility()
    {
        // With 400000 coins and a price of 363636, 36364 remain and are saved under CoinTotal.
        // With fewer coins than the price, only the needMoreCoin sound plays and nothing else
        // changes.
        if (CoinManager.instance.coinTotal >= price)
        {
            CoinManager.instance.coinTotal = CoinManager.instance.coinTotal - price;
            PlayerPrefs.SetInt("CoinTotal", CoinManager.instance.coinTotal);
            AudioSound.instance.audio.PlayOneShot(AudioSound.instance.coinsMenu);

            // On success the level label is hidden, the ability labels are shown, and the menu
            // coin label is refreshed from the new total.
            labelLevelGO.SetActive(false);
            foreach (GameObject go in labelAbility) { go.SetActive(true);}
            menuCoinLabel.GetComponent<UILabel>().text = CoinManager.instance.coinTotal.ToString();

            // Button_AbilityN writes its ownership key, whose value equals the key since only
            // HasKey is checked. It then sets ability[N-1] to the ability14 text and clears
            // abilityBuyNowLabels[N-2]; for example, Button_Ability3 uses ability[2] and
            // abilityBuyNowLabels[1].
            switch (gameObject.name)
            {
                case "Button_Ability2":
                    PlayerPrefs.SetString("FrenziedBlade", "FrenziedBlade");
                    UIManager.instance.ability[1].text = Localization.instance.Get("ability14");
                    UIManager.instance.abilityBuyNowLabels[0].text = null;  
                    break;
                case "Button_Ability3":
                    PlayerPrefs.SetString("KingOfThieves", "KingOfThieves");
                    UIManager.instance.ability[2].text = Localization.instance.Get("ability14");
                    UIManager.instance.abilityBuyNowLabels[1].text = null;  
                    break;
                case "Button_Ability4":
                    PlayerPrefs.SetString("SwiftRunner", "SwiftRunner");
                    UIManager.instance.ability[3].text = Localization.instance.Get("ability14");
                    UIManager.instance.abilityBuyNowLabels[2].text = null;  
                    break;
                case "Button_Ability5":
                    PlayerPrefs.SetString("FavorOfGods", "FavorOfGods");
                    UIManager.instance.ability[4].text = Localization.instance.Get("ability14");
                    UIManager.instance.abilityBuyNowLabels[3].text = null;  
                    break;
                case "Button_Ability6":
                    PlayerPrefs.SetString("Faedora", "Faedora");
                    UIManager.instance.ability[5].text = Localization.instance.Get("ability14");
                    UIManager.instance.abilityBuyNowLabels[4].text = null;  
                    break;
            }

        }
        else
        {
            AudioSound.instance.audio.PlayOneShot(AudioSound.instance.needMoreCoin);
        }
    }

    /// <summary>
    /// Called only after RageAbility and newAbility are set, so the panel opens with the chosen
    /// ability already recorded.
    /// </summary>
    void EquipAbility()
    {
        // A higher depth makes this camera render after lower-depth cameras, so the panel draws
        // over the ability menu.
        UIManager.instance.abilityCam.depth = 2f;

        // Disabling the ability button colliders stops them from receiving clicks while the panel
        // is open.
        foreach (Collider col in UIManager.instance.abilityButtonColliders)
        { col.enabled = false;}

        UIManager.instance.abilitySetPanel.SetActive(true);
    }
}

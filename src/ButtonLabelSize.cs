/*
 * Adjusts a UI label's local position, and for some labels its scale, each time it is enabled,
 * based on Localization.instance.currentLanguage and, for several European languages, the
 * GameObject's name. Awake stores the starting position once so OnEnable can offset from a fixed
 * baseline. A language matching no branch leaves the transform unchanged.
 */
using UnityEngine;

public class ButtonLabelSize : MonoBehaviour {
    /// <summary>
    /// Starting local position from Awake; the branches keep its y and z and either replace x or
    /// restore it whole.
    /// </summary>
    private Vector3 normalPos;

	void Awake() {
        normalPos = this.transform.localPosition;
	}
	
	void OnEnable() {
        // These four languages centre the label by zeroing x.
        if (Localization.instance.currentLanguage == "Chinese" 
            || Localization.instance.currentLanguage == "HongKong"
            || Localization.instance.currentLanguage == "Taiwan"
            || Localization.instance.currentLanguage == "Japanese")
        {
            this.transform.localPosition = new Vector3(0f, normalPos.y, normalPos.z);
        }
        else if (Localization.instance.currentLanguage == "English")
        {
        this.transform.localPosition = normalPos;
        } 
        else if (Localization.instance.currentLanguage == "Spanish"
            || Localization.instance.currentLanguage == "Mexico"
            || Localization.instance.currentLanguage == "French"
            || Localization.instance.currentLanguage == "German"
            || Localization.instance.currentLanguage == "Italian")
        {
        // Here the GameObject name picks a fixed x offset and scale, and only the first matching
        // name applies.
        if (this.gameObject.name == "Label_BuyMoreCoin")
        {
            this.transform.localPosition = new Vector3(-7f, normalPos.y, normalPos.z);
            this.transform.localScale = new Vector3(25f, 25f, 1f);
        }
        else if (this.gameObject.name == "Label_RestorePurchases")
        {
            this.transform.localPosition = new Vector3(-8f, normalPos.y, normalPos.z);
            this.transform.localScale = new Vector3(30f, 30f, 1f);
        }
        else if (this.gameObject.name == "Label_RunAgain")
        {
            this.transform.localScale = new Vector3(30f, 30f, 1f);
        }
        else if (this.gameObject.name == "Label_RestartPause"
                && Localization.instance.currentLanguage != "Italian"
                && Localization.instance.currentLanguage != "German")
        {    
                this.transform.localScale = new Vector3(28f, 28f, 1f);
                this.transform.localPosition = new Vector3(-7f, this.transform.localPosition.y, this.transform.localPosition.z);
        }
        else if (this.gameObject.name == "Label_Reward"
             && Localization.instance.currentLanguage == "French")
        {
            this.transform.localScale = new Vector3(25f, 25f, 1f);
            this.transform.localPosition = new Vector3(-5f, this.transform.localPosition.y, this.transform.localPosition.z);
        }
        else if (this.gameObject.name == "Label_Upgrade"
               && Localization.instance.currentLanguage == "Italian"
            || this.gameObject.name == "Label_Upgrade"
               && Localization.instance.currentLanguage == "German")
        {
        this.transform.localScale = new Vector3(25f, 25f, 1f);
        this.transform.localPosition = new Vector3(-6f, this.transform.localPosition.y, this.transform.localPosition.z);
        }
        else
        {
        // Also reached by Label_RestartPause in Italian or German and by Label_Reward outside
        // French; for example, Label_RestartPause in German fails its own test and the two below,
        // so it returns to its Awake position.
        this.transform.localPosition = normalPos;
        }
        }
	}

	
}

using UnityEngine;

/// <summary>
/// Holds the menu, store, ability shop, game-over and tutorial UI that other scripts fill in.
/// UIPanels: [1] the game-over panel, [2] the tutorial panel.
/// </summary>
public class UIManager : MonoBehaviour
{
	public static UIManager instance;
	
	public UILabel abilitySetLabel;
	public string newAbility;
	public UILabel[] ability;
	public UILabel[] abilityBuyNowLabels;
	public Camera abilityCam;
	public Collider[] abilityButtonColliders;
	public GameObject abilitySetPanel;
	
	public bool is1136x640, is600x1024, is1200x1920, is480x800, is720x1280, is1024x768, is960x640;
	
	public UILabel[] purchaseTitle;
	public UILabel[] purchaseMessage;
	public Transform[] storeAssets;
	public GameObject[] UIPanels;
	public GameObject[] gameOverPanels;
	public bool canShowGem;
	public GameObject[] tutorialObjects;
	
	private void Awake()
	{
		instance = this;
	}
	
	/// <summary>
	/// Shows the game-over panel at the end of a run, and submits the achievements the run met.
	/// </summary>
	public void EnableGameOverUI()
	{
		UIPanels[1].SetActive(true);
		GameCenterAchievements.instance.SubmitAchievements();
	}
	
	public void EnableTutorialUI()
	{
		UIPanels[2].SetActive(true);
	}
}

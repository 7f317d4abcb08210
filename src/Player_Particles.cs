/*
 * Shows and hides player effect objects by fixed slot in particleFX, and each Enable/Disable pair
 * toggles one slot from 0 to 13. Start hides every slot and records the local position of child 1
 * of slot 5. The Faedora pair uses that position: Enable launches the child upward with a force,
 * and Disable puts it back at rest before hiding the slot. DisableAllParticles hides all slots and
 * is called by Player_Life when the player dies.
 */
using UnityEngine;

public class Player_Particles : MonoBehaviour
{
	public static Player_Particles instance;
	/// <summary>
	/// The order set in the inspector decides which effect each method toggles; an index past the
	/// end of the array throws.
	/// </summary>
	public GameObject[] particleFX;
	private Vector3 startPosition;
	
	private void Awake()
	{
		instance = this;
	}

	private void Start ()
	{
		foreach(GameObject fx in particleFX)
			fx.SetActive(false);
		
		// Recorded after everything is hidden, so slot 5 needs at least two children for this to
		// work.
		startPosition = particleFX[5].transform.GetChild(1).localPosition;
	}

	public void EnableStars()
	{
		particleFX[0].SetActive(true);
	}
	
	public void DisableStars()
	{
		particleFX[0].SetActive(false);
	}
	
	public void EnableLevelUp()
	{
		particleFX[1].SetActive(true);
	}
	
	public void DisableLevelUp()
	{
		particleFX[1].SetActive(false);
	}
	
	public void EnableProtection()
	{
		particleFX[2].SetActive(true);
	}
	
	public void DisableProtection()
	{
		particleFX[2].SetActive(false);
	}
	
	public void EnableCoins()
	{
		particleFX[3].SetActive(true);
	}
	
	public void DisableCoins()
	{
		particleFX[3].SetActive(false);
	}
	
	public void EnableGem()
	{
		particleFX[4].SetActive(true);
	}
	
	public void DisableGem()
	{
		particleFX[4].SetActive(false);
	}
	
	public void EnableFaedora()
	{
		particleFX[5].SetActive(true);
		// Each enable adds an upward force of 500 with the default force mode, so the child must
		// have a Rigidbody.
		particleFX[5].transform.GetChild(1).rigidbody.AddForce(Vector3.up * 500);
	}
	
	public void DisableFaedora()
	{
		// Position and velocity are reset before hiding, so the next EnableFaedora starts from the
		// same spot at rest.
		particleFX[5].transform.GetChild(1).localPosition = startPosition;
		particleFX[5].transform.GetChild(1).rigidbody.velocity = Vector3.zero;
		particleFX[5].SetActive(false);
	}
	
	public void EnableRevive()
	{
		particleFX[6].SetActive(true);
	}
	
	public void DisableRevive()
	{
		particleFX[6].SetActive(false);
	}
	
	public void EnableFavorGods()
	{
		particleFX[7].SetActive(true);
	}
	
	public void DisableFavorGods()
	{
		particleFX[7].SetActive(false);
	}
	
	public void EnableThief()
	{
		particleFX[8].SetActive(true);
	}
	
	public void DisableThief()
	{
		particleFX[8].SetActive(false);
	}
	
	public void EnableLand()
	{
		particleFX[9].SetActive(true);
	}
	
	public void DisableLand()
	{
		particleFX[9].SetActive(false);
	}
	
	public void EnableSwift()
	{
		particleFX[10].SetActive(true);
	}
	
	public void DisableSwift()
	{
		particleFX[10].SetActive(false);
	}
	
	public void EnableLeaves()
	{
		particleFX[11].SetActive(true);
	}
	
	public void DisableLeaves()
	{
		particleFX[11].SetActive(false);
	}
	
	public void EnableBossHalo()
	{
		particleFX[12].SetActive(true);
	}
	
	public void DisableBossHalo()
	{
		particleFX[12].SetActive(false);
	}
	
	public void EnableParry()
	{
		particleFX[13].SetActive(true);
	}
	
	public void DisableParry()
	{
		particleFX[13].SetActive(false);
	}
	
	/// <summary>
	/// Unlike DisableFaedora, this hides slot 5 without resetting its child's position or velocity.
	/// </summary>
	public void DisableAllParticles()
	{
		foreach(GameObject fx in particleFX)
			fx.SetActive(false);
	}
}

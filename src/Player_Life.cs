/*
 * Tracks the active character's hit points and runs the death sequence when they run out. The
 * count is stored per character in PlayerPrefs under "Life_" plus the active player name, and
 * labelHP shows it. Start and StartLife load the count, or save a default of 1 when none exists,
 * and ResetLife reloads it. PlayerHit lowers the count and starts OnDeath at zero. OnDeath freezes
 * the track, camera, particles and scoring, plays a death or cliff-fall animation, waits, and then
 * shows the game-over UI.
 */
using UnityEngine;
using System.Collections;

public class Player_Life : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so other scripts can reach it only after this object has awoken; a second
	/// Player_Life overwrites it.
	/// </summary>
	public static Player_Life instance;
	public int lifeCount, deathCount;
	public UILabel labelHP;
	
	private void Awake()
	{
		instance = this;
	}
	
	private void Start ()
	{
		deathCount = 0;
		if(GameManager.instance.activePlayer != null)
		{
			if(PlayerPrefs.HasKey("Life_" + GameManager.instance.activePlayer))
				lifeCount = PlayerPrefs.GetInt("Life_" + GameManager.instance.activePlayer);
			else
			{
				// A missing key is seeded and saved, so a later ResetLife reads 1 rather than an
				// unset value.
				lifeCount = 1;
				PlayerPrefs.SetInt("Life_" + GameManager.instance.activePlayer, lifeCount);
			}
			labelHP.text = "HP: " + lifeCount;
		}
	}

	/// <summary>
	/// Unlike Start, this handles only "Sting" and "Lioness"; for any other name lifeCount keeps
	/// its old value, but the label is still refreshed.
	/// </summary>
	public void StartLife()
	{
		if(GameManager.instance.activePlayer == "Sting")
		{
			if(!PlayerPrefs.HasKey("Life_Sting"))
			{
				lifeCount = 1;
				PlayerPrefs.SetInt("Life_Sting", lifeCount);
			}
			else
				lifeCount = PlayerPrefs.GetInt("Life_Sting");
		}
		else if(GameManager.instance.activePlayer == "Lioness")
		{
			if(!PlayerPrefs.HasKey("Life_Lioness"))
			{
				lifeCount = 1;
				PlayerPrefs.SetInt("Life_Lioness", lifeCount);
			}
			else
				lifeCount = PlayerPrefs.GetInt("Life_Lioness");
		}
		labelHP.text = "HP: " + lifeCount;
	}
	
	public void PlayerHit()
	{
		lifeCount--;
		
		labelHP.text = "HP: " + lifeCount;
		
		// The test is for exactly zero, so going from 1 to 0 starts OnDeath once, and further hits
		// drive the count to -1, -2 and so on without starting it again.
		if(lifeCount == 0)
			StartCoroutine("OnDeath");
	}
	
	public IEnumerator OnDeath()
	{
		TrackPool.instance.Frozen = true;
		
		Camera_FollowPlayer.instance.enabled = false;
		Player_Controller.instance.canTrackSpeed = false;
		
		Player_Particles.instance.DisableAllParticles();
		Player_Particles.instance.CancelInvoke();
		
		// fall_off_cliff picks the cliff animation; only an ordinary death sets running_speed to
		// zero.
		if(!Player_Controller.instance.fall_off_cliff)
		{
			Player_Controller.instance.running_speed = 0f;
			if(GameManager.instance.activePlayer == "Sting")
				Player_Controller.instance.sting.CrossFade("Die");
			else if(GameManager.instance.activePlayer == "Lioness")
			{
				Player_Controller.instance.lioness.CrossFade("L_Die");
				// The shadow copies the death animation only when the lioness object is named
				// "Lioness1".
				if(Player_Controller.instance.lioness.gameObject.name == "Lioness1")
					Player_Controller.instance.lionessShadow.CrossFade("L_Die");
			}
		}
		else
		{
			if(GameManager.instance.activePlayer == "Sting")
				Player_Controller.instance.sting.CrossFade("FallOffCliff");
			else if(GameManager.instance.activePlayer == "Lioness")
			{
				Player_Controller.instance.lioness.CrossFade("L_FallOffCliff");
				if(Player_Controller.instance.lioness.gameObject.name == "Lioness1")
					Player_Controller.instance.lionessShadow.CrossFade("L_FallOffCliff");
			}
		}
		
		// Zeroed here as well because OnDeath is public and can be started without PlayerHit
		// bringing the count to zero.
		lifeCount = 0;
		labelHP.text = "HP: " + lifeCount;
		
		Player_Controller.instance.state = "Dead";
		ScoreManager.instance.canCount = false;
		
		// Stops "FadeCollider" only on active sections of the current level that have SpawnAssets
		// with an invincibleCollider.
		foreach(PiecePrefab p in TrackPool.instance.Levels[TrackPool.instance.RealLevel].Sections)
		{
			if(p.gameObject.activeSelf && p.GetComponent<SpawnAssets>() != null && p.GetComponent<SpawnAssets>().invincibleCollider != null)
				p.GetComponent<SpawnAssets>().StopCoroutine("FadeCollider");
		}
		
		yield return new WaitForSeconds(1f);
		
		Player_Controller.instance.state = "Idle";
		
		// Tutorial deaths skip the death count, the rage shutdown, the second wait and the audio
		// stop, and go straight to the game-over UI.
		if(!GameManager.instance.tutorial)
		{
			deathCount++;
			
			UIManager.instance.canShowGem = true;
			UIManager.instance.EnableGameOverUI();
			
			RageManager.instance.StopAllCoroutines();
			
			yield return new WaitForSeconds(1f);
			
			AudioSound.instance.audio.Stop();
		}
		else
		{
			UIManager.instance.EnableGameOverUI();
		}
	}

	public void ResetLife()
	{
		// This reads without a HasKey check; if Start or StartLife has not saved the key, Unity's
		// GetInt returns 0.
		lifeCount = PlayerPrefs.GetInt("Life_" + GameManager.instance.activePlayer);
		labelHP.text = "HP: " + lifeCount;
	}
}

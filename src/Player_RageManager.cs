/*
 * Handles the player touching "Rage" pickups. Each pickup adds rage through RageManager and plays
 * the collect sound. It then moves the pickup's first child to orbEndPos while shrinking it over
 * half a second, and afterwards restores it. In tutorial mode, the first pickup nearly stops time
 * and shows only tutorial object 4.
 */
using UnityEngine;
using System.Collections;

public class Player_RageManager : MonoBehaviour
{
	public static Player_RageManager instance;
	public GameObject[] armorMaterial;
	public GameObject[] hairMaterial;

	[System.NonSerialized]
    public bool tutorial;
	
	public Transform orbEndPos;
	private Vector3 orbStartSize;
	
	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		tutorial = GameManager.instance.tutorial;

		orbStartSize = new Vector3(1, 1, 1);
	}
	
	/// <summary>
	/// Because it returns IEnumerator, Unity runs this trigger as a coroutine, which lets the loop
	/// below span several frames.
	/// </summary>
	private IEnumerator OnTriggerEnter(Collider collider)
	{
		if(collider.tag == "Rage")
		{
			if(tutorial)
			{
				UIManager.instance.EnableTutorialUI();
				foreach(GameObject go in UIManager.instance.tutorialObjects)
				{
					if(!ReferenceEquals(go, UIManager.instance.tutorialObjects[4]))
						go.SetActive(false);
				}
				UIManager.instance.tutorialObjects[4].SetActive(true);
				
				// Time runs very slowly here but does not stop, so Time.deltaTime becomes tiny and
				// the orb barely moves until the timescale is raised again.
				Time.timeScale = 0.0001f;
				tutorial = false;
			}
			
			RageManager.instance.AddRage();
			
			collider.transform.GetChild(0).animation.Stop();
			
			Vector3 orbStartPos = collider.transform.GetChild(0).position;
			
			AudioSound.instance.audio.PlayOneShot(AudioSound.instance.powerCollect);
			
			float t = 0f;
			// The fraction is t/0.5: at t = 0.25 the orb is halfway to orbEndPos at half scale. t
			// grows after the yield, so the first frame shows the start position.
			while(t < 0.5f)
			{
				collider.transform.GetChild(0).position = Vector3.Lerp(orbStartPos, orbEndPos.position, t/0.5f);
				collider.transform.GetChild(0).localScale = Vector3.Lerp(orbStartSize, Vector3.zero, t/0.5f);
				yield return null;
				
				t += Time.deltaTime;
			}
			
			// Putting back the position, scale and animation makes the orb look untouched for its
			// next pickup.
			collider.transform.GetChild(0).position = orbStartPos;
			collider.transform.GetChild(0).localScale = orbStartSize;
			collider.transform.GetChild(0).animation.Play();
		}
	}
}

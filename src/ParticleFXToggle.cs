/*
 * On enable, follows the GameManager particle setting: effects off keeps only listed object names
 * active, effects on activates the whole hierarchy.
 */
using UnityEngine;

public class ParticleFXToggle : MonoBehaviour {
	
	void OnEnable() {

		if (GameManager.instance != null) {

			if (!GameManager.instance.particleFX) { // disable GOs whose names are not in the array

				Transform[] transforms = GetComponentsInChildren<Transform>();

				foreach (Transform child in transforms) {

					bool isListed = false;

					foreach (string str in GameManager.instance.particleFXGO) {

						if (child.gameObject.name == str) {

							isListed = true;
						}

					}

					child.gameObject.SetActive(isListed);

				}

			} else { // enable all GOs

				// Passing true includes inactive children, so objects hidden by an earlier pass
				// are found and re-enabled.
				Transform[] transforms = GetComponentsInChildren<Transform>(true);

				foreach (Transform child in transforms) {

					if (!child.gameObject.activeSelf) {

						child.gameObject.SetActive(true);
					}

				}

			}

		}


	}

}

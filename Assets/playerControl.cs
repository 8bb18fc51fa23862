/*
 * On trigger contact with a Player-tagged collider, adds ballValue to the shared score, spawns a
 * burst effect removed after three seconds, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class playerControl : MonoBehaviour {
	public Transform burstEffect;
	public int ballValue = 1;

	public void  OnTriggerEnter (Collider info){
		if (info.tag == "Player") {
			masterObject.currentScore+=ballValue;
			Transform newExplode = (Transform)Object.Instantiate(burstEffect, transform.position, transform.rotation);
			Object.Destroy(newExplode.gameObject, 3.0f);
			Object.Destroy (gameObject);
		}
	}
}

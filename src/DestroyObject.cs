/*
 * Destroys its own GameObject afterTimeSeconds after Start. The wait uses scaled time, so it
 * stalls while Time.timeScale is 0.
 */
using UnityEngine;
using System.Collections;

public class DestroyObject : MonoBehaviour {

	[SerializeField]
	private float afterTimeSeconds;

	void Start () {

		StartCoroutine (DestroyAfterTime (afterTimeSeconds));
	}
	
	private IEnumerator DestroyAfterTime (float seconds) {

		yield return new WaitForSeconds (seconds);

		Destroy (this.gameObject);

	}

}

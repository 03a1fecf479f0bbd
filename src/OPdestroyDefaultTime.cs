/*
 * Sums frame times and returns its object to its pool after LifeTime seconds.
 */
using UnityEngine;

public class OPdestroyDefaultTime : MonoBehaviour {

	public float LifeTime = 5f;
	public float Timer;

	void Update(){

		Timer += Time.deltaTime;
		if (Timer > LifeTime) {
			GetComponent<OPobject>()._scriptPool.Remove(gameObject);
		}
	}
}

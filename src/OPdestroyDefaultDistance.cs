/*
 * Adds up how far its object moves between Updates and returns it to its pool once the sum passes
 * MaxDistance.
 */
using UnityEngine;

public class OPdestroyDefaultDistance : MonoBehaviour {

	public float MaxDistance = 10f;
	public float TraveledDistance;
	public Vector3 oldPos;
	public Vector3 newPos;

	void Update(){

		oldPos = newPos;
		newPos = transform.position;
		TraveledDistance += Vector3.Distance(oldPos, newPos);
		if (TraveledDistance > MaxDistance) {
			GetComponent<OPobject>()._scriptPool.Remove(gameObject);
		}
	}
}

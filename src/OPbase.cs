/*
 * Keeps returned copies of Prefab inactive on a stack and hands them out again, newest first,
 * instantiating only when none are stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class OPbase : MonoBehaviour {

	public GameObject Prefab;
	private Stack<GameObject> stored = new Stack<GameObject>();

	// A stored copy, or a new one, placed, active and reset.
	public GameObject Get(Vector3 position, Quaternion rotation){

		GameObject obj = stored.Count > 0 ? stored.Pop() : (GameObject)Instantiate(Prefab, position, rotation);
		obj.transform.position = position;
		obj.transform.rotation = rotation;
		// The copy's scripts reach this pool through _scriptPool to give themselves back.
		obj.GetComponent<OPobject>()._scriptPool = this;
		obj.SetActive(true);
		obj.GetComponent<OPobject>().Enter();
		return obj;
	}


	public void Remove(GameObject obj){

		obj.GetComponent<OPobject>().Exit();
		obj.SetActive(false);
		stored.Push(obj);
	}
}

/*
 * A pillar tied to a grid cell that can lower itself by the manager's pillar height and borrow a
 * pooled graphic. The isGraphicEnabled flag makes enable and disable safe to repeat, so the
 * manager's active-graphic list holds each pillar at most once.
 */
using UnityEngine;

public class Pillar : MonoBehaviour {

	public Cell CurrentCell;
	private Manager scriptManager;
	private bool isGraphicEnabled;
	private GameObject currentGraphic;
	
	void Awake(){
		
		scriptManager = GameObject.Find ("manager").GetComponent<Manager> ();
	}
	
	
	public void DecreaseHeight(){
		
		gameObject.transform.Translate (0, -GameObject.Find ("manager").GetComponent<Manager>().PillarHeight, 0);
	}
	
	
	public void EnableGraphic(){
		
		if (!isGraphicEnabled) {
			
			isGraphicEnabled = true;
			currentGraphic = scriptManager.PoolPillarGraphic.Get(gameObject.transform.position, gameObject.transform.rotation);
			scriptManager.ListActiveGraphicPillars.Add(this);
		}
	}
	
	
	public void DisableGraphic(){
		
		if (isGraphicEnabled) {
			
			isGraphicEnabled = false;
			scriptManager.PoolPillarGraphic.Remove(currentGraphic);
			scriptManager.ListActiveGraphicPillars.Remove(this);
		}
	}
}

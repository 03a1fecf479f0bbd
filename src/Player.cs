/*
 * Each physics step casts a ray straight down, up to 512 units, and asks the manager to enable
 * pillar graphics for the cell beneath the player. Each frame it shows the player's light only
 * while the directional light's intensity is at most 0.1.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public GameObject LightPlayer;
	private Light dirLightRef;
	private Manager scriptManager;
	private Pillar lastPillar;
	
	
	void Awake(){
		
		scriptManager = GameObject.Find ("manager").GetComponent<Manager> ();
		dirLightRef = GameObject.Find ("dirLight").light;
	}
	
	
	void Update(){

		if (dirLightRef.intensity > 0.1f) {
			LightPlayer.SetActive(false);
		} else {
			LightPlayer.SetActive(true);
		}
	}
	
	
	void FixedUpdate(){
		
		PillarsGraphicCheck ();
	}
	
	
	public void PillarsGraphicCheck(){
		
		RaycastHit hit;
		if (Physics.Raycast (gameObject.transform.position, -Vector3.up, out hit, 512)) {
			
			// Assumes the hit object carries a Pillar; otherwise lastPillar is null and the next
			// line throws.
			lastPillar = hit.collider.gameObject.GetComponent<Pillar> ();
			scriptManager.EnablePillarsGraphic(lastPillar.CurrentCell);
			
		} else if (lastPillar != null) {
			
			// With nothing below, the last pillar's cell stays lit.
			scriptManager.EnablePillarsGraphic(lastPillar.CurrentCell);
		}
	}
}

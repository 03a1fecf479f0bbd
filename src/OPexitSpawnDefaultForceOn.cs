/*
 * Takes a pooled object at the exit's pose, then pushes its rigidbody along the exit's forward
 * axis scaled by Force.
 */
using UnityEngine;

public class OPexitSpawnDefaultForceOn : OPexitSpawnState {
	
	public OPexitSpawnDefaultForceOn(OPexit scr){
		
		script = scr;
	} 
	

	public override void Spawn(){
		
		script.Pool.Get (script.gameObject.transform.position, script.gameObject.transform.rotation).rigidbody.AddForce (script.transform.forward * script.Force);

	}
}

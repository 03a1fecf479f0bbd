using UnityEngine;

public class OPexitSpawnDefaultForceOn : OPexitSpawnState {
	
	public OPexitSpawnDefaultForceOn(OPexit scr){
		
		script = scr;
	} 
	

	public override void Spawn(){
		
		GameObject tempObj = script.Pool.Get (script.gameObject.transform.position, script.gameObject.transform.rotation);


		// Assumes the pooled object has a rigidbody; the force scales with this exit's forward
		// direction and Force.
		tempObj.rigidbody.AddForce (script.transform.forward * script.Force);

	}
}

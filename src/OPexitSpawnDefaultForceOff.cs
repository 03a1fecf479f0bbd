/*
 * Takes a pooled object at the exit's position and rotation, adding no force.
 */
using UnityEngine;

public class OPexitSpawnDefaultForceOff : OPexitSpawnState {
	public OPexitSpawnDefaultForceOff(OPexit scr){

		script = scr;
	}

	public override void Spawn(){

		script.Pool.Get (script.gameObject.transform.position, script.gameObject.transform.rotation);
	}
}

/*
 * Exit behaviour that does nothing; the only exit type OPobject creates.
 */
using UnityEngine;

public class OPobjectExitDefault : OPobjectExit {
	
	public OPobjectExitDefault(OPobject scr){
		
		script = scr;
	}
	
	
	
	public override void Exit(){
		
	}
}

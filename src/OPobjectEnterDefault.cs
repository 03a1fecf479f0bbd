/*
 * Enter behaviour that does nothing; OPobject's fallback for other types.
 */
using UnityEngine;

public class OPobjectEnterDefault : OPobjectEnter {
	
	public OPobjectEnterDefault(OPobject scr){
		
		script = scr;
	}
	
	
	
	public override void Enter(){
		
	}
}

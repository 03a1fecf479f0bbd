/*
 * Enter behaviours that reset a destroy component's counter on the same object, so each new use
 * starts its time or distance count from zero.
 */
using UnityEngine;

public class OPobjectEnterTime : OPobjectEnter {
	
	public OPobjectEnterTime(OPobject scr){
		
		script = scr;
	}
	

	public override void Enter(){
		
		// Needs an OPdestroyDefaultTime on the same object, or this line throws.
		script.gameObject.GetComponent<OPdestroyDefaultTime>().Timer = 0;
	}
}

public class OPobjectEnterDistance : OPobjectEnter {
	
	public OPobjectEnterDistance(OPobject scr){
		
		script = scr;
	}
	
	
	public override void Enter(){
		
		script.gameObject.GetComponent<OPdestroyDefaultDistance>().TraveledDistance = 0;
		OPdestroyDefaultDistance tempObj = script.gameObject.GetComponent<OPdestroyDefaultDistance>();
		tempObj.oldPos = tempObj.newPos = script.gameObject.transform.position;

	}
}

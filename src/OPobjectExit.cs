/*
 * Base for behaviours that OPobject runs through its Exit call.
 */
using UnityEngine;

public abstract class OPobjectExit {
	
	public OPobject script;
	
	public abstract void Exit();
}

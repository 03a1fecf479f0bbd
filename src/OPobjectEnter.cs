/*
 * Base for behaviours that OPobject runs through its Enter call.
 */
using UnityEngine;

public abstract class OPobjectEnter {

	public OPobject script;

	public abstract void Enter();
}

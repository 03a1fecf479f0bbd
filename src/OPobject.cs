/*
 * Picks, once in Awake, which enter and exit behaviour this pooled object uses, then forwards its
 * Enter and Exit calls to them.
 */
using UnityEngine;

public class OPobject : MonoBehaviour {
	public bool ExtendEnter;
	public int ExtendendEnterTipe;

	public bool ExtendExit;
	public int ExtendedExitTipe;
	
	[HideInInspector] public OPbase _scriptPool;
	private OPobjectEnter _enter;
	private OPobjectExit _exit;
	
	
	
	
	
	void Awake(){
		
		
		if(ExtendEnter){
			
			// Type 1 resets a time counter and type 2 a distance counter; any other value falls
			// back to the no-op default.
			switch(ExtendendEnterTipe){
				
			case 1:
				_enter = new OPobjectEnterTime(this);
				break;
			
			case 2:
				_enter = new OPobjectEnterDistance(this);
				break;
			
			default:
				_enter = new OPobjectEnterDefault(this);
				break;
				
			}
		}
		else{
			
			_enter = new OPobjectEnterDefault(this);
		}
		
		
		
		
		if(ExtendExit){
			
			// Every type value maps to the no-op default exit.
			switch(ExtendedExitTipe){
				
			default:
				_exit = new OPobjectExitDefault(this);
				break;
				
			}
		}
		else{
			
			_exit = new OPobjectExitDefault(this);
		}
		

	}
	
	/// <summary>
	/// Relies on Awake having set _enter; calling it earlier throws a null reference.
	/// </summary>
	public void Enter(){
		
		_enter.Enter();
	}
	
	public void Exit(){
		
		_exit.Exit();
	}
	
	
	
}

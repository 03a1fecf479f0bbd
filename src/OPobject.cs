using UnityEngine;

public class OPobject : MonoBehaviour {
	public bool ExtendEnter;
	public int ExtendendEnterTipe;

	public bool ExtendExit;
	public int ExtendedExitTipe;
	
	[HideInInspector] public OPbase _scriptPool;
	private OPobjectEnter _ENS;
	private OPobjectExit _EXS;
	
	
	
	
	
	/// <summary>
	/// Picks the enter and exit behaviours once; changing ExtendEnter or the type fields after
	/// Awake has no effect.
	/// </summary>
	void Awake(){
		
		
		if(ExtendEnter){
			
			// 1 resets a time counter and 2 resets a travelled distance; any other value falls
			// back to the default.
			switch(ExtendendEnterTipe){
				
			case 1:
				_ENS = new OPobjectEnterTime(this);
				break;
			
			case 2:
				_ENS = new OPobjectEnterDistance(this);
				break;
			
			default:
				_ENS = new OPobjectEnterDefault(this);
				break;
				
			}
		}
		else{
			
			_ENS = new OPobjectEnterDefault(this);
		}
		
		
		
		
		if(ExtendExit){
			
			// Only the default exit behaviour exists, so every value of ExtendedExitTipe ends up
			// the same.
			switch(ExtendedExitTipe){
				
			default:
				_EXS = new OPobjectExitDefault(this);
				break;
				
			}
		}
		else{
			
			_EXS = new OPobjectExitDefault(this);
		}
		

	}
	
	public void Enter(){
		
		_ENS.Enter();
	}
	
	public void Exit(){
		
		_EXS.Exit();
	}
	
	
	
}

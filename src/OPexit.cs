using UnityEngine;

public class OPexit : MonoBehaviour {
	public OPbase Pool;
	public float Force;
	public bool ForceOn;

	private OPexitSpawnState _SS;

	// Picks the spawn behaviour once, as OPobject does.
	void Awake(){

		if(ForceOn){
			_SS = new OPexitSpawnDefaultForceOn(this);
		}
		else{
			_SS = new OPexitSpawnDefaultForceOff(this);
		}
	}

	public void Spawn(){

		_SS.Spawn();
	}
}

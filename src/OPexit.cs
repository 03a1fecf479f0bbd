using UnityEngine;

public class OPexit : MonoBehaviour {
	public OPbase Pool;
	public float Force;
	public bool ForceOn;

	private OPexitSpawnState _spawn;

	// Picks the spawn behaviour once, as OPobject does.
	void Awake(){

		if(ForceOn){
			_spawn = new OPexitSpawnDefaultForceOn(this);
		}
		else{
			_spawn = new OPexitSpawnDefaultForceOff(this);
		}
	}

	public void Spawn(){

		_spawn.Spawn();
	}
}

using UnityEngine;

/// <summary>
/// Per-exit strategy run to spawn from the pool.
/// </summary>
public abstract class OPexitSpawnState {

	public OPexit script;

	public abstract void Spawn();
}

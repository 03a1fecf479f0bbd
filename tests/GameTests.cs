/*
 * Drives the pool, the exit spawner, the pillar grid and the day cycle through the stub engine,
 * frame by frame. Each test first clears the scene, through Pool or Example.LoadScene, because
 * Find and every frame reach all active objects made since the last Clear.
 */
using UnityEngine;
using Xunit;

// One class: its tests share the engine's scene.
public class GameTests {

	// A fresh scene: an inactive pool and prefab, with an OPobject and a T.
	static T Pool<T>(int enterType, out OPbase pool) where T : Component, new() {

		Engine.Clear();
		GameObject prefab = new GameObject("copy");
		prefab.SetActive(false);
		OPobject obj = prefab.AddComponent<OPobject>();
		obj.ExtendEnter = true;
		obj.ExtendendEnterTipe = enterType;
		GameObject holder = new GameObject("pool");
		holder.SetActive(false);
		pool = holder.AddComponent<OPbase>();
		pool.Prefab = prefab;
		// Its Awake waits while the prefab is inactive, and public fields set on it are copied by
		// Instantiate into each new copy.
		return prefab.AddComponent<T>();
	}

	[Fact]
	public void PoolReusesReturnedCopies(){

		// An unknown type: the default enter.
		Pool<Rigidbody>(7, out OPbase pool);
		GameObject first = pool.Get(Vector3.up, Quaternion.identity);
		// The stack is empty, so both Gets instantiate.
		Assert.NotSame(first, pool.Get(Vector3.up, Quaternion.identity));
		pool.Remove(first);
		Assert.False(first.activeSelf);
		// The returned copy is popped again rather than a new one being made.
		Assert.Same(first, pool.Get(Vector3.up, Quaternion.identity));
	}

	[Theory, InlineData(true), InlineData(false)]
	public void ExitSpawnsWithOrWithoutPush(bool forceOn){

		Pool<Rigidbody>(0, out OPbase pool);
		pool.transform.position = new Vector3(4, 0, 0);
		pool.transform.rotation = Quaternion.Euler(0, 90, 0);
		OPexit exit = pool.gameObject.AddComponent<OPexit>();
		exit.Pool = pool;
		exit.Force = 50;
		exit.ForceOn = forceOn;
		// Activating only now lets OPexit.Awake see ForceOn when it picks the spawn state.
		pool.gameObject.SetActive(true);
		exit.Spawn();
		// The prefab is also named copy but is inactive, so Find returns the spawned one.
		Transform copy = GameObject.Find("copy").transform;
		Assert.Equal(pool.transform.rotation, copy.rotation);
		// 50 for a 0.02 s step: 1 unit/s along the exit's forward, +x.
		Engine.Frame(1);
		Assert.True(Vector3.Distance(new Vector3(forceOn ? 5 : 4, 0, 0), copy.position) < 0.001f);
	}

	[Theory, InlineData(1), InlineData(2)]
	public void CopyGoesBackPastItsLifetimeOrDistanceAndRestartsWhenReused(int enterType){

		OPbase pool;
		if (enterType == 1) {
			Pool<OPdestroyDefaultTime>(1, out pool).LifeTime = 1.5f;
		} else {
			Pool<OPdestroyDefaultDistance>(2, out pool).MaxDistance = 1.5f;
		}
		GameObject copy = pool.Get(Vector3.up, Quaternion.identity);
		// A second and a unit a frame; once back, it is taken far off.
		foreach (bool active in new[] { true, false, true }) {
			copy.transform.Translate(0, 1, 0);
			Engine.Frame(1);
			Assert.Equal(active, copy.activeSelf);
			if (!active) {
				pool.Get(new Vector3(50, 0, 0), Quaternion.identity);
			}
		}
	}

	[Fact]
	public void WorldIsBuiltGraphicsFollowThePlayerAndPillarsLower(){

		Player player = Example.LoadScene();
		Manager manager = GameObject.Find("manager").GetComponent<Manager>();
		foreach (Cell cell in manager.ListCells) {
			Assert.Equal(9, cell.Pillars.Count);
			Assert.All(cell.Pillars, pillar => Assert.Same(cell, pillar.CurrentCell));
		}
		player.transform.position += new Vector3(0, 0, -20);
		Engine.Frame(1);
		Assert.Empty(manager.ListActiveGraphicPillars);
		// From (1, 3, -19), the steps reach (1, 4, 1) over cell 0, then (4, 4, 1) over cell 1,
		// then (4, 4, -19) off the grid, where cell 1 stays shown.
		foreach (Vector3 step in new[] { new Vector3(0, 1, 20), new Vector3(3, 0, 0), new Vector3(0, 0, -20) }) {
			player.transform.position += step;
			Engine.Frame(1);
			Assert.Equal(manager.ListCells[step.y > 0 ? 0 : 1].Pillars, manager.ListActiveGraphicPillars);
		}
		manager.ListCells[1].Pillars[2].DecreaseHeight();
		// Pillar 2 of cell 1 stands at (5, 0, 0), so it ends at -1 with the default height.
		Assert.Equal(-manager.PillarHeight, manager.ListCells[1].Pillars[2].transform.position.y);
	}

	[Fact]
	public void DayBlendsEachHourAndWrapsAndThePlayerLightFollowsTheNight(){

		Player player = Example.LoadScene();
		TimeManager time = GameObject.Find("dirLight").GetComponent<TimeManager>();
		// Halfway through each 10 s hour; the last blends into the first.
		for (int from = 0; from < 6; from++) {
			Engine.Frame(5);
			int to = (from + 1) % 6;
			Assert.Equal(Quaternion.Slerp(time.LightDirections[from].rotation, time.LightDirections[to].rotation, 0.5f), time.transform.rotation);
			Assert.Equal(Mathf.Lerp(time.LightIntensities[from], time.LightIntensities[to], 0.5f), time.light.intensity);
			Assert.Equal(Color.Lerp(time.LightColors[from], time.LightColors[to], 0.5f), time.light.color);
			Assert.Equal(Color.Lerp(time.SkyColors[from], time.SkyColors[to], 0.5f), time.CameraPlayer.backgroundColor);
			Assert.Equal(time.CameraPlayer.backgroundColor, time.CameraGeneral.backgroundColor);
			// The blended intensities are 0.875, 0.625, 0.375, 0.15, 0.05 and 0.525, so the player
			// light is on only in hour 4.
			Assert.Equal(time.light.intensity <= 0.1f, player.LightPlayer.activeSelf);
			Engine.Frame(5);
		}
	}
}

// The start, in the engine's place.
using System;
using UnityEngine;

public static class Example {

	// The scene Unity would load; each object is set up while inactive.
	public static Player LoadScene(){

		// Emptying the object list leaves Find and each frame with only this scene, so LoadScene
		// can run again, as each test does.
		Engine.Clear();
		// The manager is activated only after PillarPrefab is set, as Manager.Awake instantiates
		// the grid from it; the two prefab objects stay inactive, so frames and Find skip them.
		GameObject manager = Inactive("manager"), graphic = Inactive("pillarGraphic"), pillar = Inactive("pillar");
		graphic.AddComponent<OPobject>();
		pillar.AddComponent<Pillar>();
		pillar.AddComponent<BoxCollider>();
		Manager scriptManager = manager.AddComponent<Manager>();
		scriptManager.PoolPillarGraphic = manager.AddComponent<OPbase>();
		scriptManager.PoolPillarGraphic.Prefab = graphic;
		scriptManager.PillarPrefab = pillar;
		manager.SetActive(true);

		GameObject dirLight = Inactive("dirLight");
		dirLight.AddComponent<Light>();
		TimeManager time = dirLight.AddComponent<TimeManager>();
		// Intensity also feeds the colours: hour 4 gives light (1, 0.05, 0.8) and sky (0.1, 0.03,
		// 0.05).
		float[] day = time.LightIntensities = new float[] { 1, 0.75f, 0.5f, 0.25f, 0.05f, 0.05f };
		time.LightDirections = new Transform[6];
		time.LightColors = new Color[6];
		time.SkyColors = new Color[6];
		for (int i = 0; i < 6; i++) {
			time.LightDirections[i] = new GameObject("sun" + i).transform;
			// Pitch climbs 20, 50 and on up to 170 degrees at a yaw of 40.
			time.LightDirections[i].rotation = Quaternion.Euler(20 + 30 * i, 40, 0);
			time.LightColors[i] = new Color(1, day[i], 0.8f);
			time.SkyColors[i] = new Color(0.1f, day[i] * 0.6f, day[i]);
		}
		time.CameraPlayer = new GameObject("cameraPlayer").AddComponent<Camera>();
		time.CameraGeneral = new GameObject("cameraGeneral").AddComponent<Camera>();
		dirLight.SetActive(true);

		GameObject player = Inactive("player");
		player.transform.position = new Vector3(1, 3, 1);
		Player scriptPlayer = player.AddComponent<Player>();
		scriptPlayer.LightPlayer = new GameObject("lightPlayer");
		player.SetActive(true);
		return scriptPlayer;
	}


	/// <summary>
	/// Components added to the object wait for SetActive(true) before their Awake runs.
	/// </summary>
	static GameObject Inactive(string name){

		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}


	// A day of six 10 s hours; halfway the player walks into the next cell.
	public static void Main(){

		Player player = LoadScene();
		Manager manager = GameObject.Find("manager").GetComponent<Manager>();
		TimeManager time = GameObject.Find("dirLight").GetComponent<TimeManager>();
		for (int second = 1; second <= 60; second++) {
			// From second 31, x grows by 0.5 a second, from 1 to 4 in six steps, crossing into
			// cell 1, whose pillars lie at x 3 to 5.
			if (second > 30 && player.transform.position.x < 4) {
				player.transform.position += new Vector3(0.5f, 0, 0);
			}
			Engine.Frame(1);
			// Printed at seconds 10 to 60, as hours 1 to 6.
			if (second % 10 == 0) {
				Console.WriteLine($"hour {second / 10}: sun {time.light.intensity:0.00} {time.light.color}, sky {time.CameraPlayer.backgroundColor}, player light {(player.LightPlayer.activeSelf ? "on" : "off")}, "
					+ $"{manager.ListActiveGraphicPillars.Count} pillar graphics, in cell {manager.ListCells.IndexOf(manager.ListActiveGraphicPillars[0].CurrentCell)}");
			}
		}
	}
}

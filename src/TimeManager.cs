/*
 * Runs a day cycle on this object's light by stepping through parallel arrays of directions,
 * intensities, colours and sky colours, one entry per hour. Each frame blends the current entry
 * toward the next, and every TimePerHour seconds Passage advances and restarts the blend. Sky
 * colour goes to both cameras' backgrounds.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {

	public float TimePerHour = 10f;
	public Camera CameraPlayer;
	public Camera CameraGeneral;
	public int ArraysLenght = 6;
	public Transform[] LightDirections;
	public float[] LightIntensities;
	public Color[] LightColors;
	public Color[] SkyColors;

	private Transform dirLight;
	
	private float timer;
	private float currentValue;
	private int currentArrayPosition;
	
	private float lightRotationValue;
	private float lightIntensityValue;
	private float lightColorValue;
	private float skyColorValue;
	private Quaternion matRot;
	
	
	
	void Awake(){
		
		// Starting at 6 with the default length of 6 gives index 0; all indices wrap modulo
		// ArraysLenght, so every array needs at least that many entries.
		currentArrayPosition = 6;
		
		transform.rotation = LightDirections [currentArrayPosition % ArraysLenght].rotation;
		light.intensity = LightIntensities [currentArrayPosition % ArraysLenght];
		light.color = LightColors [currentArrayPosition % ArraysLenght];
		
		SetSkyColor (SkyColors [currentArrayPosition % ArraysLenght]);
	}
	
	
	void Update () {
	
		timer += Time.deltaTime;
		
		if (timer > TimePerHour) {
			timer -= TimePerHour;
			Passage();
		}
		
		// Each blend factor grows by deltaTime/TimePerHour per frame, reaching about 1 after one
		// hour; with TimePerHour 10 and 0.02 s frames it gains 0.002, so 500 frames.
		currentValue = Time.deltaTime / TimePerHour;
		lightRotationValue += currentValue;
		transform.rotation = Quaternion.Slerp (LightDirections [currentArrayPosition % ArraysLenght].rotation, LightDirections [(currentArrayPosition + 1) % ArraysLenght].rotation, lightRotationValue);
		
		lightIntensityValue += currentValue;
		light.intensity = Mathf.Lerp (LightIntensities[currentArrayPosition % ArraysLenght], LightIntensities[(currentArrayPosition + 1) % ArraysLenght], lightIntensityValue);
		
		
		lightColorValue += currentValue;
		light.color = Color.Lerp (LightColors [currentArrayPosition % ArraysLenght], LightColors [(currentArrayPosition + 1) % ArraysLenght], lightColorValue);
		
		skyColorValue += currentValue;
		SetSkyColor (Color.Lerp (SkyColors [currentArrayPosition % ArraysLenght], SkyColors [(currentArrayPosition + 1) % ArraysLenght], skyColorValue));
			
	}
	
	
	
	
	void Passage(){
		currentArrayPosition ++;
		lightRotationValue = 0;
		lightIntensityValue = 0;
		lightColorValue = 0;
		skyColorValue = 0;
	}
	
	
	void SetSkyColor(Color color){
		
		CameraPlayer.backgroundColor = color;
		CameraGeneral.backgroundColor = color;
	}
}

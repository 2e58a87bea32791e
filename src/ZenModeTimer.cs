using UnityEngine;
using System;

/// <summary>
/// On TimerObject; from the first zen tap it counts the 30 seconds down in TimeInfo and, when they
/// run out, stores the score and loads the results level.
/// </summary>
public class ZenModeTimer : MonoBehaviour {
	public float timeRemaining = 30.0f;
	
	void Update () {
		timeRemaining = timeRemaining - Time.deltaTime;
		if (timeRemaining <= 0.0f){
			timeRemaining = 0.0f;
			PlayerPrefs.SetInt("Score",tileScript.currentScore);
			Application.LoadLevel(2);
		}
		GameObject.Find("TimeInfo").GetComponent<GUIText>().text = timeRemaining.ToString("0.00");
	}
}

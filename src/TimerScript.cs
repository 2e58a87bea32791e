using UnityEngine;
using System;

/// <summary>
/// On TimerObject; counts in time the seconds for which it is enabled. tileScript enables it on the
/// first classic tap and reads time at row 40.
/// </summary>
public class TimerScript : MonoBehaviour {
	public float time;
	
	void Update () {
		time = time + Time.deltaTime;
	}
}

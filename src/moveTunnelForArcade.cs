using UnityEngine;
using System;

/// <summary>
/// On the main camera; tileCreator enables it in arcade. Each frame it moves tunnel1 toward the
/// player by the GameSpeed that the menu's slider stores, 0.01 when none is stored.
/// </summary>
public class moveTunnelForArcade : MonoBehaviour {
	private float gameSpeed;
	
	void Start () {
		gameSpeed = PlayerPrefs.GetFloat("GameSpeed",0.01f);
	}
	
	void Update () {
		GameObject.Find("tunnel1").transform.Translate(0.0f,0.0f,-gameSpeed);
	}
}

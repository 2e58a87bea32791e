/*
 * Builds a run's rows at scene start by chaining: each step finds the single object tagged
 * "LastRow", places a new row prefab one row spacing further along z, and moves the tag to it. In
 * each row the four children named "1" to "4" are hidden and one of them, picked at random, is
 * shown as the tile to tap. The mode stored in "Mode" sets the row count, and the static scores in
 * tileScript are reset first.
 */
using UnityEngine;
using System;

public class tileCreator : MonoBehaviour {
	public GameObject row;
	public GameObject FinalTile;
	private GameObject newRow;
	public float timeRemaining;
	private int loopCounter;
	private GameObject lastRow;
	private string mode;
	private float dis;
	
	void Start () {
		// These fields are static and keep their values across scene loads, so each run resets
		// them here.
		tileScript.score = 0;
		tileScript.currentScore = 0;
		mode = PlayerPrefs.GetString("Mode","classic");
		if (mode == "arcade"){
			Camera.main.GetComponent<moveTunnelForArcade>().enabled = true;
			loopCounter = 200;
		}else if (mode == "classic"){
			// Rows are made only while i < loopCounter - 1, so 41 gives rows "1" to "39", 220
			// gives "1" to "218" and 200 gives "1" to "198".
			loopCounter = 41;
			// Classic and zen modes both shift tunnel1 back 3.9 units on z; arcade mode leaves it
			// in place.
			GameObject.Find("tunnel1").transform.Translate(0.0f,0.0f,-3.9f);
		}else if (mode == "zen"){
			loopCounter = 220;
			GameObject.Find("tunnel1").transform.Translate(0.0f,0.0f,-3.9f);
		}

		GameObject firstRow = GameObject.Find("row1");
		GameObject secondRow = GameObject.Find("row2");
		// The gap between the scene's row1 and row2 sets the spacing for every new row.
		dis = Vector3.Distance(firstRow.transform.position,secondRow.transform.position);
		for(int i=1;i<loopCounter;i++){			
			if (i < loopCounter - 1) {
				// An object tagged "LastRow" must exist before the first step, or lastRow is null
				// and the position read throws.
				lastRow = GameObject.FindGameObjectWithTag("LastRow");
				newRow = (GameObject)GameObject.Instantiate(row, new Vector3(lastRow.transform.position.x,lastRow.transform.position.y,lastRow.transform.position.z + dis), Quaternion.Euler(0.0f,0.0f,0.0f));
				newRow.tag = "LastRow";
				newRow.name = i.ToString();
				lastRow.tag = "Row";
				newRow.transform.parent = GameObject.Find("tunnel1").transform;
				newRow.transform.FindChild("1").gameObject.renderer.enabled = false;
				newRow.transform.FindChild("2").gameObject.renderer.enabled = false;
				newRow.transform.FindChild("3").gameObject.renderer.enabled = false;
				newRow.transform.FindChild("4").gameObject.renderer.enabled = false;
				// Range(1,5) returns 1 to 4, which selects one of the four child names.
				newRow.transform.FindChild(UnityEngine.Random.Range(1,5).ToString()).gameObject.renderer.enabled = true;
				
			}
			// At i = 40 in classic mode no regular row is made, so this adds row "40" after row
			// "39". Its tiles keep the prefab's renderer settings, and both rows end up tagged
			// "Row", leaving no "LastRow". tileScript ends a classic run when row "40" is tapped.
			if (mode == "classic" && i == 40){
				lastRow = GameObject.FindGameObjectWithTag("LastRow");
				newRow.tag = "Row";
				newRow = (GameObject)GameObject.Instantiate(row, new Vector3(lastRow.transform.position.x,lastRow.transform.position.y,lastRow.transform.position.z + dis), Quaternion.Euler(0.0f,0.0f,0.0f));
				newRow.tag = "Row";
				newRow.name = i.ToString();
				newRow.transform.parent = GameObject.Find("tunnel1").transform;
			}
		}
	}
	
	void Update () {
		
	}
}

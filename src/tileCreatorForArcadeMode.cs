/*
 * Builds the arcade rows in the same way as tileCreator, one row spacing apart along a chain of
 * "LastRow" tags, but with a fixed count. Each new row is parented under the scene object "tunnel"
 * rather than "tunnel1". One of the four children in each regular row is chosen at random and left
 * visible.
 */
using UnityEngine;
using System;

public class tileCreatorForArcadeMode : MonoBehaviour {
	public GameObject row;
	public GameObject FinalTile;
	private GameObject newRow;
	public float timeRemaining;
	private GameObject lastRow;
	private float dis;
	
	void Start () {
		GameObject firstRow = GameObject.Find("row1");
    GameObject secondRow = GameObject.Find("row2");
    // The row spacing comes from the gap between the scene's row1 and row2.
    dis = Vector3.Distance(firstRow.transform.position,secondRow.transform.position);
		// Regular rows are made for i from 1 to 239, and with the extra row at i = 40 that makes
		// 240 rows.
		for(int i=1;i<241;i++){			
			if (i < 240) {
				lastRow = GameObject.FindGameObjectWithTag("LastRow");
				newRow = (GameObject)GameObject.Instantiate(row, new Vector3(lastRow.transform.position.x,lastRow.transform.position.y,lastRow.transform.position.z + dis), Quaternion.Euler(0.0f,0.0f,0.0f));
				newRow.tag = "LastRow";
				newRow.name = i.ToString();
				lastRow.tag = "Row";
				newRow.transform.parent = GameObject.Find("tunnel").transform;
				newRow.transform.FindChild("1").gameObject.renderer.enabled = false;
				newRow.transform.FindChild("2").gameObject.renderer.enabled = false;
				newRow.transform.FindChild("3").gameObject.renderer.enabled = false;
				newRow.transform.FindChild("4").gameObject.renderer.enabled = false;
				// Range(1,5) returns a value from 1 to 4, matching the child names.
				newRow.transform.FindChild(UnityEngine.Random.Range(1,5).ToString()).gameObject.renderer.enabled = true;
				
			}
			// Same extra row after row 40 as classic mode, also named "40"; it takes the LastRow tag so
			// the chain goes on from it.
			if (i == 40){
				lastRow = GameObject.FindGameObjectWithTag("LastRow");
				// The regular row "40", which holds the LastRow tag at this point, is demoted
				// before the extra row is added.
				newRow.tag = "Row";
				newRow = (GameObject)GameObject.Instantiate(row, new Vector3(lastRow.transform.position.x,lastRow.transform.position.y,lastRow.transform.position.z + dis), Quaternion.Euler(0.0f,0.0f,0.0f));
				newRow.tag = "LastRow";
				newRow.name = i.ToString();
				newRow.transform.parent = GameObject.Find("tunnel").transform;
			}
		}
	}
	
	void Update () {
		
	}
}

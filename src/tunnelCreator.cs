/*
 * Extends the tunnel by cloning the prefab one tunnel spacing beyond the single object tagged
 * "lastTunnel" and moving that tag to the clone. The spacing is measured in Start from the scene's
 * tunnel2 and tunnel3, and each clone is nested under the previous segment.
 */
using UnityEngine;

public class tunnelCreator : MonoBehaviour {
	public GameObject tunnel;
	private GameObject newTunnel;
	private GameObject lastTunnel;
	private float distance;
	
	void Start () {
		GameObject firstTunnel = GameObject.Find("tunnel2");
    GameObject secondTunnel = GameObject.Find("tunnel3");
    distance = Vector3.Distance(firstTunnel.transform.position,secondTunnel.transform.position);
	}
	
	void Update () {
		
	}

	public void createTunnel(){
		lastTunnel = GameObject.FindGameObjectWithTag("lastTunnel");
		// The old segment is untagged so the next Find returns only the newest clone.
		lastTunnel.tag = "Untagged";
		newTunnel = (GameObject)GameObject.Instantiate(tunnel, new Vector3(lastTunnel.transform.position.x,lastTunnel.transform.position.y,lastTunnel.transform.position.z + distance), Quaternion.Euler(0.0f,0.0f,0.0f));
		newTunnel.tag = "lastTunnel";
		newTunnel.transform.parent = lastTunnel.transform;
	}
}

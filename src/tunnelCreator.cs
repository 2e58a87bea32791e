using UnityEngine;

public class tunnelCreator : MonoBehaviour {
	public GameObject tunnel;
	private GameObject newTunel;
	private GameObject lastTunel;
	private float distance;
	
	void Start () {
		GameObject g1 = GameObject.Find("tunnel2");
    GameObject g2 = GameObject.Find("tunnel3");
    distance = Vector3.Distance(g1.transform.position,g2.transform.position);
	}
	
	void Update () {
		
	}

	/// <summary>
	/// Appends one tunnel section one spacing past the section tagged lastTunnel and moves that tag
	/// to it; exactly one lastTunnel must exist or Find returns null.
	/// </summary>
	public void createTunnel(){
		lastTunel = GameObject.FindGameObjectWithTag("lastTunnel");
		lastTunel.tag = "Untagged";
		newTunel = (GameObject)GameObject.Instantiate(tunnel, new Vector3(lastTunel.transform.position.x,lastTunel.transform.position.y,lastTunel.transform.position.z + distance), Quaternion.Euler(0.0f,0.0f,0.0f));
		newTunel.tag = "lastTunnel";
		// Each new section is parented to the previous one, so they form a chain and move
		// together.
		newTunel.transform.parent = lastTunel.transform;
	}
}

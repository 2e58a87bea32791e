/*
 * Each tile handles its own tap. A tap counts only if the tile is visible and its row is at index
 * 1 of the objects tagged "Row". A counted tap raises the shared static score, shows it in
 * TimeInfo, starts the mode's timer, moves the tunnel, plays a sound and destroys the row. Some
 * row numbers also extend the tunnel or end a classic run. A miss or any collision saves "Score"
 * and loads scene 2.
 */
using UnityEngine;
using System;

/// <summary>
/// Attached to each tile; score and currentScore are static, so they persist across scene loads
/// until tileCreator.Start resets them when a run starts.
/// </summary>
public class tileScript : MonoBehaviour {
	public float moveDelta;
	private tileCreator tileCreatorScript;
	private float elapsedTime;
	private string mode;
	private float distance;
	public static int score = 0;
	public static int currentScore;
	private GameObject timerObject;
	private GameObject soundHandler;
	private bool moveTunnel;
	
	void Start () {
		timerObject = GameObject.Find("TimerObject");
		// No default is given here; the menu writes "Mode" before scene 1 loads.
		mode = PlayerPrefs.GetString("Mode");
		soundHandler = GameObject.Find("SoundHandler");
		if (mode == "classic"){

		}else if (mode == "arcade"){
			// Arcade mode turns off TimerScript. Zen mode shows "30.00" and turns off ZenModeTimer
			// until the first counted tap turns it back on.
			GameObject.Find("TimerObject").GetComponent<TimerScript>().enabled = false;
		}else if (mode == "zen"){
			float timeSet = 30.0f;
			GameObject.Find("TimeInfo").GetComponent<GUIText>().text = timeSet.ToString() + ".00";
			GameObject.Find("TimerObject").GetComponent<ZenModeTimer>().enabled = false;
		}
		GameObject tileHandler = GameObject.Find("TileHandler");
    	tileCreatorScript = tileHandler.GetComponent<tileCreator>();
		GameObject firstRow = GameObject.Find("row1");
		GameObject secondRow = GameObject.Find("row2");
		// moveDelta is minus half the row spacing, and moveTunnelFunction moves by twice that: a
		// spacing of 1.2 gives -0.6 and a step of -1.2.
		moveDelta = -1.0f * Vector3.Distance(firstRow.transform.position,secondRow.transform.position)/2.0f;
	}
	
	/// <summary>
	/// Any collision ends the run in the same way as a miss, but without the error sound or a best
	/// score check.
	/// </summary>
	void OnCollisionEnter(Collision col){
		renderer.material.color = Color.red;
		PlayerPrefs.SetInt("Score",currentScore);
		Application.LoadLevel(2);
  }	
	
	void Update () {
		
	}
	
	void OnMouseDown(){
		GameObject[] gos;
		gos = GameObject.FindGameObjectsWithTag("Row");
		// The && stops the check when the tile is hidden, so gos[1] is read only for a visible
		// tile, and that read throws unless at least two objects are tagged "Row".
		if ((transform.renderer.enabled == true) && (transform.parent.name == gos[1].name)){
			score = score + 1;
			currentScore = score;
			print ("Now=" + currentScore) ;
			GameObject.Find("TimeInfo").GetComponent<GUIText>().text = currentScore.ToString();
			if (mode == "classic"){
				timerObject.GetComponent<TimerScript>().enabled = true;
				GameObject.Find("tunnelParent").animation.Play("tunnelAnimation");
				// The first counted tap only plays the animation and starts the timer, and from
				// the second tap on the tunnel also moves back one row spacing.
				if (currentScore != 1){
					moveTunnelFunction();
				}
				soundHandler.GetComponent<tileClickSound>().playSoundClassic(transform.parent.name);
        // Find returns only active objects, so once "Cube" is hidden, later taps skip this step.
        if(GameObject.Find("Cube")){
          GameObject.Find("Cube").SetActive(false);
        }
			}else if (mode == "zen"){
				timerObject.GetComponent<ZenModeTimer>().enabled = true;
				GameObject.Find("tunnelParent").animation.Play("tunnelAnimation");
				if (currentScore != 1){
					moveTunnelFunction();
				}
				soundHandler.GetComponent<tileClickSound>().playSoundClassic(transform.parent.name);
        if(GameObject.Find("Cube")){
          GameObject.Find("Cube").SetActive(false);
        }
			}else if (mode == "arcade"){
				soundHandler.GetComponent<tileClickSound>().playSound(transform.parent.name);
			}
			foreach( GameObject go in gos ){
				GameObject.Destroy(transform.parent.gameObject);
				GC.SuppressFinalize(this);
			}
			// Destroy takes effect at the end of the frame, so the parent's name can still be read
			// here.
			string rowName = transform.parent.name;
			// Arcade mode adds a tunnel segment every 30th row and zen mode every 20th, for
			// example at row "60" in either.
			if (int.Parse(rowName) % 30 == 0 && mode == "arcade"){
				GameObject.Find("tunnelHandler").GetComponent<tunnelCreator>().createTunnel();
			}
			if (int.Parse(rowName) % 20 == 0 && mode == "zen"){
				GameObject.Find("tunnelHandler").GetComponent<tunnelCreator>().createTunnel();
			}
			// In classic mode, reaching row "40" completes the run. The timer value is saved as
			// YourTime, checked against the best time, and scene 2 is loaded.
			if (int.Parse(rowName) % 40 == 0){
				print("this is 40Th");
				if (mode == "classic"){
					PlayerPrefs.SetString("GameComplete","Yes");
					GameObject timer = GameObject.Find("TimerObject");
					float theTime = timer.GetComponent<TimerScript>().time;
					PlayerPrefs.SetFloat("YourTime",theTime);
					BestTimerFunction(theTime);
					Application.LoadLevel(2);
				}
				
			}
			
		}else{
			// On a miss the tapped tile is shown in red, the score is saved, and in arcade mode
			// the best score is also checked.
			soundHandler.GetComponent<tileClickSound>().playErrorSound();
			PlayerPrefs.SetString("GameComplete","No");
			transform.renderer.enabled = true;
			transform.renderer.material.color = Color.red;
			PlayerPrefs.SetInt("Score",currentScore);
			if(mode == "arcade"){
				BestScoreFunction(currentScore);
			}
			Application.LoadLevel(2);
		}
	}
	
	void BestTimerFunction(float recentTime){
		// Defaulting to recentTime means the first completed run is always stored, and after that
		// an equal or lower time replaces the best.
		float bestTime = PlayerPrefs.GetFloat("BestTime",recentTime);
		if (recentTime <= bestTime){
			PlayerPrefs.SetFloat("BestTime",recentTime);
			print("New Best Time:" + recentTime);
		}
	}
	void BestScoreFunction(int score){
		// Only a strictly higher score replaces the stored best.
		int bestScore = PlayerPrefs.GetInt("BestScore",0);
		if (score > bestScore){
			PlayerPrefs.SetInt("BestScore",score);
		}
	}
	
	void moveTunnelFunction(){
		GameObject.Find("tunnel1").transform.Translate(0.0f,0.0f,moveDelta*2.0f);
	}
	
	/// <summary>
	/// Counts elapsed seconds in elapsedTime and reports true once more than t seconds have passed;
	/// elapsedTime is never reset here.
	/// </summary>
	bool delayFunc(int t){
		if (elapsedTime <= t){
			elapsedTime = elapsedTime + Time.deltaTime;
			return false;
		}else{
			return true;
		}
	}
}

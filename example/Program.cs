// The console host: does the engine's part. It loads the levels, runs frames and passes on a player's typed input.
using System;
using System.Globalization;
using UnityEngine;

class Program {
	static void Main () {
		// LoadLevel only records the level; Settle runs zero-length frames until it is built and
		// its scripts have had Start, so the menu exists before the first command.
		Application.LoadLevel(0);
		Engine.Settle();
		string line;
		// Stops at end of input or once Application.Quit has set Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			// A bad command, such as a missing word, an unparsable number or an object Show cannot
			// find, prints its exception and the loop goes on.
			try {
				Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
				Engine.Settle();
			} catch (Exception e) {
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	static void Run (string[] word) {
		switch (word.Length > 0 ? word[0] : "") {
		case "press":
			Send(GameObject.Find(word[1]), word[1], "OnPress", null);
			break;
		case "slide":
			GameObject slider = GameObject.Find("SliderPanel");
			if (slider) slider.GetComponent<UISlider>().sliderValue = float.Parse(word[1], CultureInfo.InvariantCulture);
			else Console.WriteLine("SliderPanel is not in the level");
			break;
		case "tap":
			Send(Tile(word), word[1] + " " + word[2], "OnMouseDown", null);
			break;
		case "hit":
			Send(Tile(word), word[1] + " " + word[2], "OnCollisionEnter", new Collision());
			break;
		case "wait":
			// Runs round(seconds / 0.02) frames of 0.02 s: wait 1 gives 50 frames, wait 0.01 gives
			// Math.Round(0.5) = 0 frames, as halves round to even.
			for (int i = 0; i < Math.Round(double.Parse(word[1], CultureInfo.InvariantCulture) / 0.02); i++) Engine.Frame(0.02f);
			break;
		case "show":
			Show();
			break;
		case "prefs":
			foreach (var pref in PlayerPrefs.values) Console.WriteLine(pref.Key + "=" + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
			break;
		default:
			Console.WriteLine("commands: press NAME, slide VALUE, tap ROW TILE, hit ROW TILE, wait SECONDS, show, prefs");
			break;
		}
	}

	// Tile TILE (1-4) of the row named ROW.
	static GameObject Tile (string[] word) {
		GameObject tunnel = GameObject.Find("tunnel1");
		// Each step tests the one before it, so a missing tunnel, row or tile gives null, which
		// Send reports.
		Transform row = tunnel ? tunnel.transform.FindChild(word[1]) : null;
		Transform tile = row ? row.FindChild(word[2]) : null;
		return tile ? tile.gameObject : null;
	}

	static void Send (GameObject target, string name, string message, object value) {
		if (target) target.SendMessage(message, value);
		else Console.WriteLine(name + " is not in the level");
	}

	static void Show () {
		if (Application.loadedLevel != 1) {
			foreach (myMenuScript script in UnityEngine.Object.FindObjectsOfType<myMenuScript>()) Console.WriteLine(script.name);
			return;
		}
		Console.WriteLine("TimeInfo: " + GameObject.Find("TimeInfo").GetComponent<GUIText>().text + "  tunnel1 z: " + GameObject.Find("tunnel1").transform.position.z.ToString(CultureInfo.InvariantCulture));
		GameObject[] rows = GameObject.FindGameObjectsWithTag("Row");
		// Skips the first Row-tagged object and prints at most the five after it.
		for (int i = 1; i < rows.Length && i <= 5; i++) {
			string tiles = "";
			// # marks a shown tile and . a hidden one, so ".#.." means only tile 2 is shown.
			for (int t = 1; t <= 4; t++) tiles += rows[i].transform.FindChild(t.ToString()).gameObject.renderer.enabled ? "#" : ".";
			Console.WriteLine(rows[i].name + " " + tiles);
		}
	}
}

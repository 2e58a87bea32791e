// Stand-in for the game's scene files, which are not written: builds each level's objects with the inspector's fields set.
// Level 0 is the menu, 1 the game, 2 the results (the menu's objects hidden, with backtoMenu shown).
using System.Collections.Generic;
using UnityEngine;

public static class Levels {
	public static void Build (int level) {
		if (level == 1) {
			Game();
		} else {
			Menu(level == 2);
		}
	}

	static void Menu (bool results) {
		MainCamera().AddComponent<GoogleAnalytics>();
		List<myMenuScript> scripts = new List<myMenuScript>();
		GameObject menu = Panel("myMenuPanel", true, scripts, "playButton", "optionButton", "moreGamesButton", "exitButton");
		Animation animation = menu.AddComponent<Animation>();
		animation.events["menuPanelAnimation"] = "playerAnimation";
		animation.events["optionButtonAnimation"] = "optionButtonMethod";
		scripts.Add(menu.AddComponent<myMenuScript>());
		GameObject modes = Panel("modesPanel", false, scripts, "classicButton", "arcadeButton", "ZenButton", "backButton");
		GameObject options = Panel("OptionPanel", false, scripts, "classicSoundButton", "standardButton", "typeWriterButton", "classicSoundDisable", "standardButtonDisable", "typeWriterButtonDisable", "backtoMenu", "SliderPanel");
		GameObject dialog = Panel("DialogBoxPanel", false, scripts, "YesButton", "NoButton");
		GameObject slider = Child(options, "SliderPanel");
		slider.AddComponent<UISlider>();
		AudioClip click = Clip("button");
		foreach (myMenuScript script in scripts) {
			script.myMenuPanel = menu;
			script.modesPanel = modes;
			script.OptionPanel = options;
			script.DialogBoxPanel = dialog;
			script.SliderPanel = slider;
			script.buttonSound = click;
			script.classicSoundButton = Child(options, "classicSoundButton");
			script.standardSoundButton = Child(options, "standardButton");
			script.typewritersoundbutton = Child(options, "typeWriterButton");
			script.classicSoundDisableBtn = Child(options, "classicSoundDisable");
			script.standardSoundDisableBtn = Child(options, "standardButtonDisable");
			script.typeWriterSoundDisableBtn = Child(options, "typeWriterButtonDisable");
		}
		if (results) {
			menu.SetActive(false);
			Child(options, "backtoMenu").transform.parent = null;
		}
	}

	static void Game () {
		MainCamera().AddComponent<moveTunnelForArcade>().enabled = false;
		GameObject tunnelParent = Make("tunnelParent", null, 0f);
		tunnelParent.AddComponent<Animation>();
		GameObject tunnel1 = Make("tunnel1", tunnelParent, 0f);
		Row("row1", tunnel1, 0f);
		Row("row2", tunnel1, 1f).tag = "LastRow";
		Make("tunnel2", tunnel1, 0f);
		Make("tunnel3", tunnel1, 10f).tag = "lastTunnel";
		GameObject timer = Make("TimerObject", null, 0f);
		timer.AddComponent<TimerScript>().enabled = false;
		timer.AddComponent<ZenModeTimer>().enabled = false;
		Make("TimeInfo", null, 0f).AddComponent<GUIText>();
		tileClickSound sound = Make("SoundHandler", null, 0f).AddComponent<tileClickSound>();
		sound.errorSound = Clip("error");
		sound.classicSound = Clip("classic");
		sound.type1 = Clip("typeWriter1");
		sound.type2 = Clip("typeWriter2");
		for (int i = 0; i < 26; i++) sound.audioClips[i] = Clip("tap" + i);
		Make("TileHandler", null, 0f).AddComponent<tileCreator>().row = Prefab(Row("row", null, 0f));
		Make("tunnelHandler", null, 0f).AddComponent<tunnelCreator>().tunnel = Prefab(Make("tunnelSection", null, 0f));
		Make("Cube", null, 0f);
	}

	static GameObject MainCamera () {
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	static GameObject Panel (string name, bool active, List<myMenuScript> scripts, params string[] buttons) {
		GameObject panel = Make(name, null, 0f);
		foreach (string button in buttons) scripts.Add(Make(button, panel, 0f).AddComponent<myMenuScript>());
		panel.SetActive(active);
		return panel;
	}

	// Four tiles named "1" to "4", each with a Renderer and a tileScript.
	static GameObject Row (string name, GameObject parent, float z) {
		GameObject row = Make(name, parent, z);
		for (int i = 1; i <= 4; i++) {
			GameObject tile = Make(i.ToString(), row, z);
			tile.AddComponent<Renderer>();
			tile.AddComponent<tileScript>();
		}
		return row;
	}

	// A prefab is outside the level until it is instantiated.
	static GameObject Prefab (GameObject prefab) {
		GameObject.level.Remove(prefab);
		foreach (Transform child in prefab.transform.children) GameObject.level.Remove(child.gameObject);
		return prefab;
	}

	static GameObject Make (string name, GameObject parent, float z) {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(0f, 0f, z);
		if (parent) gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	static GameObject Child (GameObject parent, string name) {
		return parent.transform.FindChild(name).gameObject;
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}
}

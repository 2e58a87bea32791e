/*
 * Plays the game through its scripts the way the console host does: a test loads a level, sends
 * OnPress, OnMouseDown or OnCollisionEnter to objects found by name, then checks PlayerPrefs, the
 * loaded level, which objects are active and the lines written to the console. The constructor
 * empties PlayerPrefs and points Console at a fresh StringWriter, so prefs and printed output
 * start empty for every test, while the objects of an earlier test go when the next level loads.
 * Every input helper ends with Engine.Settle, so any level asked for is built and new scripts have
 * had Start before the next step or assertion.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the jobs of shared/JOBS.md through the game's scripts on the levels that the stand-in
/// builds, sending the input that the host sends.
/// </summary>
public class JobTests {
	/// <summary>
	/// Collects what the stubs print (sounds, animations, ads, analytics, opened pages), so tests
	/// can check it with Contains.
	/// </summary>
	private readonly StringWriter output = new StringWriter();

	public JobTests () {
		// PlayerPrefs.values is static, so entries from an earlier test would otherwise still be
		// there.
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	static void Load (int level) {
		Application.LoadLevel(level);
		Engine.Settle();
	}

	static void Play (string mode) {
		PlayerPrefs.SetString("Mode", mode);
		Load(1);
	}

	static void Press (string name) {
		// Find sees only objects active in the hierarchy, so pressing a button on a hidden panel
		// throws NullReferenceException instead of doing nothing.
		GameObject.Find(name).SendMessage("OnPress");
		Engine.Settle();
	}

	static GameObject Tile (string row, bool visible) {
		Transform tiles = GameObject.Find("tunnel1").transform.FindChild(row);
		// Takes the first of tiles 1 to 4 whose renderer's enabled flag equals visible: true finds
		// the row's shown tile, false its first hidden one, and First throws if there is none.
		return Enumerable.Range(1, 4).Select(i => tiles.FindChild(i.ToString()).gameObject).First(t => t.renderer.enabled == visible);
	}

	static void Tap (string row, bool visible = true) {
		Tile(row, visible).SendMessage("OnMouseDown");
		Engine.Settle();
	}

	static void TapRows (int first, int last) {
		for (int i = first; i <= last; i++) Tap(i.ToString());
	}

	static float TunnelZ () {
		return GameObject.Find("tunnel1").transform.position.z;
	}

	static string TimeInfo () {
		return GameObject.Find("TimeInfo").GetComponent<GUIText>().text;
	}

	static readonly string[] SoundButtons = { "classicSoundButton", "standardButton", "typeWriterButton", "classicSoundDisable", "standardButtonDisable", "typeWriterButtonDisable" };

	/// <summary>
	/// Keeps, in argument order, the names that Find returns an object for, that is those active in
	/// the hierarchy; after playButton, Shown("myMenuPanel", "modesPanel") gives "modesPanel".
	/// </summary>
	static string Shown (params string[] names) {
		return string.Join(" ", names.Where(n => GameObject.Find(n)));
	}

	// The built rows in order, without row2, which the level tags LastRow.
	static GameObject[] Rows () {
		// Row-tagged objects come in level order, then those tagged LastRow, and Skip(1) drops the
		// first of the combined list.
		return GameObject.FindGameObjectsWithTag("Row").Concat(GameObject.FindGameObjectsWithTag("LastRow")).Skip(1).ToArray();
	}

	static int Visible (GameObject row) {
		// Counts tiles 1 to 4 whose renderer is enabled; the tests expect 1 for an ordinary built
		// row and 4 where a row keeps the prefab's tiles.
		return Enumerable.Range(1, 4).Count(t => row.transform.FindChild(t.ToString()).gameObject.renderer.enabled);
	}

	[Fact]
	public void MenuOpensWithTheStoredSettings () {
		PlayerPrefs.SetString("SoundMode", "TypeWriter");
		PlayerPrefs.SetFloat("SliderValue", 0.3f);
		Load(0);
		Assert.Contains("analytics screen White Tile Game Played", output.ToString());
		Assert.Contains("animation FirstAnimation", output.ToString());
		// SliderPanel lies inside OptionPanel, which the menu level builds inactive, so Find
		// cannot reach it yet and the script's field is read instead.
		Assert.Equal(0.3f, GameObject.Find("myMenuPanel").GetComponent<myMenuScript>().SliderPanel.GetComponent<UISlider>().sliderValue);
		Press("optionButton");
		// With TypeWriter stored, the typewriter pair shows its Disable button while the other two
		// pairs show their normal ones.
		Assert.Equal("classicSoundButton standardButton typeWriterButtonDisable", Shown(SoundButtons));
	}

	[Fact]
	public void AnUnknownSoundModeLeavesTheButtonsAsLaidOut () {
		PlayerPrefs.SetString("SoundMode", "Loud");
		Load(0);
		Press("optionButton");
		// The menu level deactivates only the panel, so all six buttons are active inside it; an
		// unrecognised mode is expected to leave them so.
		Assert.Equal("classicSoundButton standardButton typeWriterButton classicSoundDisable standardButtonDisable typeWriterButtonDisable", Shown(SoundButtons));
	}

	[Fact]
	public void MenuNavigates () {
		Load(0);
		Press("playButton");
		Assert.Equal("modesPanel", Shown("myMenuPanel", "modesPanel"));
		Press("backButton");
		Assert.Equal("myMenuPanel", Shown("myMenuPanel", "modesPanel", "OptionPanel"));
		Press("optionButton");
		Assert.Equal("OptionPanel", Shown("myMenuPanel", "OptionPanel"));
		Press("backtoMenu");
		Assert.Equal("myMenuPanel", Shown("myMenuPanel", "OptionPanel"));
		Press("exitButton");
		Press("NoButton");
		Assert.Equal("myMenuPanel", Shown("myMenuPanel", "DialogBoxPanel"));
	}

	[Theory]
	[InlineData("classicButton", "classic")]
	[InlineData("arcadeButton", "arcade")]
	[InlineData("ZenButton", "zen")]
	public void AModeButtonStartsARun (string button, string mode) {
		Load(0);
		Press("playButton");
		Press(button);
		Assert.Equal(mode, PlayerPrefs.GetString("Mode"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SoundStyleButtonsStoreTheStyleAndSwapTheirPairs () {
		Load(0);
		Press("optionButton");
		foreach (var (button, stored, shown) in new[] {
			("standardButton", "Standard", "classicSoundButton typeWriterButton standardButtonDisable"),
			("standardButtonDisable", "Classic", "classicSoundButton standardButton typeWriterButton"),
			("typeWriterButton", "TypeWriter", "classicSoundButton standardButton typeWriterButtonDisable"),
			("typeWriterButtonDisable", "Classic", "classicSoundButton standardButton typeWriterButton"),
			("classicSoundButton", "Classic", "standardButton typeWriterButton classicSoundDisable"),
			("classicSoundDisable", "Classic", "classicSoundButton standardButton typeWriterButton") }) {
			// Cleared before each press so the asserted value comes from that press alone; the
			// shown buttons carry over from the step before, so standardButtonDisable is pressed
			// while it is the one shown.
			PlayerPrefs.SetString("SoundMode", "");
			Press(button);
			Assert.Equal(stored, PlayerPrefs.GetString("SoundMode"));
			Assert.Equal(shown, Shown(SoundButtons));
		}
	}

	[Fact]
	public void TheSliderStoresTheSpeed () {
		Load(0);
		Press("optionButton");
		UISlider slider = GameObject.Find("SliderPanel").GetComponent<UISlider>();
		// The stub's setter reports only a changed value, so each assignment here differs from the
		// previous one.
		slider.sliderValue = 0.5f;
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("SliderValue"));
		// 0.5 is expected to give a GameSpeed of 0.05; 0 afterwards leaves SliderValue at 0.5 and
		// gives 0.01, the speed moveTunnelForArcade also uses when none is stored.
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("GameSpeed"));
		slider.sliderValue = 0f;
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("SliderValue"));
		Assert.Equal(0.01f, PlayerPrefs.GetFloat("GameSpeed"));
	}

	[Fact]
	public void MoreGamesOpensTheStorePage () {
		Load(0);
		Press("moreGamesButton");
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.moregames", output.ToString());
	}

	[Fact]
	public void ExitShowsTheDialogWithAnAdAndYesQuits () {
		Load(0);
		Press("exitButton");
		Assert.Equal("DialogBoxPanel", Shown("myMenuPanel", "DialogBoxPanel"));
		Assert.Contains("interstitial ad shows", output.ToString());
		Press("YesButton");
		Assert.True(Engine.quit);
		// Engine.quit is static; it is cleared so it does not stay set for later tests.
		Engine.quit = false;
	}

	[Theory]
	[InlineData("classic", 40)]
	[InlineData("arcade", 198)]
	[InlineData("zen", 218)]
	public void RowsAreBuiltForTheMode (string mode, int count) {
		Play(mode);
		Assert.Equal(Enumerable.Range(1, count).Select(i => i.ToString()), Rows().Select(r => r.name));
		// Classic's row 40 keeps every tile as in the prefab.
		int[] visible = Enumerable.Repeat(1, count).ToArray();
		if (mode == "classic") visible[39] = 4;
		Assert.Equal(visible, Rows().Select(Visible));
		Assert.Equal(mode == "arcade", Camera.main.GetComponent<moveTunnelForArcade>().enabled);
		// moveTunnelForArcade moves tunnel1 on every Update whatever deltaTime is, so in arcade z
		// depends on how many frames the load took and is not checked.
		if (mode != "arcade") Assert.Equal(-3.9f, TunnelZ(), 0.0001f);
	}

	[Fact]
	public void AClassicRunScoresMovesTheTunnelAndFinishesAtRow40 () {
		Play("classic");
		float start = TunnelZ();
		Tap("1");
		Assert.Equal("1", TimeInfo());
		// The first tap leaves the tunnel in place; the Frame(0.5f) that follows is the only frame
		// with a nonzero deltaTime, because Settle runs Frame(0f).
		Assert.Equal(start, TunnelZ());
		Assert.Contains("animation tunnelAnimation", output.ToString());
		Assert.Contains("sound classic", output.ToString());
		Assert.False(GameObject.Find("Cube"));
		Engine.Frame(0.5f);
		Tap("2");
		// The second tap moves tunnel1 back by 1 along z.
		Assert.Equal(start - 1f, TunnelZ(), 0.0001f);
		TapRows(3, 40);
		Assert.Equal("Yes", PlayerPrefs.GetString("GameComplete"));
		// TimerScript adds deltaTime on each Update and Settle's frames add 0, so the counted time
		// is exactly the 0.5 frame; with no BestTime stored it also becomes the best.
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("YourTime"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("BestTime"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ASlowerFinishKeepsTheBestTime () {
		PlayerPrefs.SetFloat("BestTime", 0.2f);
		Play("classic");
		Tap("1");
		Engine.Frame(0.5f);
		TapRows(2, 40);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("YourTime"));
		// 0.5 is slower than the stored 0.2, so the best time is expected to stay 0.2.
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("BestTime"));
	}

	[Fact]
	public void AnArcadeRunMovesByTheStoredSpeedAndStoresTheBestScore () {
		PlayerPrefs.SetFloat("GameSpeed", 0.5f);
		Play("arcade");
		float start = TunnelZ();
		Engine.Frame(0.02f);
		// The move ignores deltaTime: one 0.02 s frame shifts tunnel1 by the whole stored 0.5.
		Assert.Equal(start - 0.5f, TunnelZ(), 0.0001f);
		Tap("1");
		Assert.Contains("sound tap1", output.ToString());
		TapRows(2, 29);
		Assert.Equal("tunnel3", GameObject.FindGameObjectWithTag("lastTunnel").name);
		Tap("30");
		// Tapping row 30 is expected to add a tunnel section, so lastTunnel moves off tunnel3; row
		// 20 does the same in zen.
		Assert.NotEqual("tunnel3", GameObject.FindGameObjectWithTag("lastTunnel").name);
		Tap("31", false);
		// Row 31's hidden tile is a wrong tap; it ends the run with the 30 tapped rows as the best
		// score.
		Assert.Equal(30, PlayerPrefs.GetInt("BestScore"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData("arcade", 50)]
	[InlineData("zen", 0)]
	public void OnlyAHigherArcadeScoreReplacesTheBestScore (string mode, int stored) {
		PlayerPrefs.SetInt("BestScore", stored);
		Play(mode);
		TapRows(1, 3);
		Tap("4", false);
		// Score 3 is below arcade's stored 50, and zen is not expected to write BestScore at all,
		// so both keep the stored value.
		Assert.Equal(stored, PlayerPrefs.GetInt("BestScore"));
	}

	[Fact]
	public void AZenRunCountsThirtySecondsDownFromTheFirstTap () {
		Play("zen");
		Assert.Equal("30.00", TimeInfo());
		Engine.Frame(5f);
		Tap("1");
		Engine.Frame(10f);
		// Time before the first tap is not counted: the 5 s frame is ignored, and 30 - 10 leaves
		// 20.00.
		Assert.Equal("20.00", TimeInfo());
		TapRows(2, 19);
		Assert.Equal("tunnel3", GameObject.FindGameObjectWithTag("lastTunnel").name);
		Tap("20");
		Assert.NotEqual("tunnel3", GameObject.FindGameObjectWithTag("lastTunnel").name);
		Engine.Frame(20f);
		// The 20 s frame takes the remaining 20.00 down to 0, so ZenModeTimer stores the 20 tapped
		// rows as Score and asks for level 2, which loads at the end of that same frame.
		Assert.Equal(20, PlayerPrefs.GetInt("Score"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData("2", false, "OnMouseDown")]
	[InlineData("3", true, "OnMouseDown")]
	[InlineData("2", true, "OnCollisionEnter")]
	public void AWrongTapOrACollisionLosesTheRun (string row, bool visible, string message) {
		Play("classic");
		Tap("1");
		GameObject tile = Tile(row, visible);
		// Engine.Call passes the Collision only to a handler that takes a parameter, so one call
		// serves both messages.
		tile.SendMessage(message, new Collision());
		Engine.Settle();
		Assert.True(tile.renderer.enabled);
		Assert.Equal(Color.red, tile.renderer.material.color);
		Assert.Equal(1, PlayerPrefs.GetInt("Score"));
		// GetString gives "" for a key never set, so a collision is expected to leave GameComplete
		// unset.
		Assert.Equal(message == "OnMouseDown" ? "No" : "", PlayerPrefs.GetString("GameComplete"));
		Assert.Equal(message == "OnMouseDown", output.ToString().Contains("sound error"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData("Classic", "sound classic")]
	[InlineData("Standard", "sound tap")]
	[InlineData("TypeWriter", "sound typeWriter")]
	public void ATapPlaysTheStoredStyle (string style, string sound) {
		PlayerPrefs.SetString("SoundMode", style);
		Play("zen");
		Tap("1");
		Assert.Contains(sound, output.ToString());
	}

	[Fact]
	public void ANewTunnelSectionFollowsTheLastOne () {
		Play("classic");
		GameObject last = GameObject.FindGameObjectWithTag("lastTunnel");
		GameObject.Find("tunnelHandler").GetComponent<tunnelCreator>().createTunnel();
		GameObject added = GameObject.FindGameObjectWithTag("lastTunnel");
		Assert.Equal("Untagged", last.tag);
		Assert.Same(last.transform, added.transform.parent);
		// The new section becomes the old last section's child, 10 further along z, and takes over
		// the lastTunnel tag.
		Assert.Equal(last.transform.position.z + 10f, added.transform.position.z, 0.0001f);
	}

	[Fact]
	public void TheArcadeRowBuilderBuilds239RowsUnderTunnel () {
		// Lays out the arcade row builder's inputs by hand on the results level: row1, row2 tagged
		// LastRow at z 1, a parent named tunnel and a row prefab of four tiles with renderers
		// only; one Frame(0f) gives the builder its Start and an Update.
		Load(2);
		new GameObject("row1");
		GameObject row2 = new GameObject("row2");
		row2.tag = "LastRow";
		row2.transform.position = new Vector3(0f, 0f, 1f);
		new GameObject("tunnel");
		GameObject prefab = new GameObject("row");
		for (int i = 1; i <= 4; i++) {
			GameObject tile = new GameObject(i.ToString());
			tile.AddComponent<Renderer>();
			tile.transform.parent = prefab.transform;
		}
		new GameObject("TileHandler").AddComponent<tileCreatorForArcadeMode>().row = prefab;
		Engine.Frame(0f);
		GameObject[] rows = Rows();
		// Expected names: 1 to 40, a second 40, then 41 to 239, 240 rows in all, each under
		// tunnel.
		Assert.Equal(Enumerable.Range(1, 40).Append(40).Concat(Enumerable.Range(41, 199)).Select(i => i.ToString()), rows.Select(r => r.name));
		Assert.All(rows, r => Assert.Equal("tunnel", r.transform.parent.name));
		// The extra row 40 keeps every tile as in the prefab.
		Assert.Equal(Enumerable.Repeat(1, 40).Append(4).Concat(Enumerable.Repeat(1, 199)), rows.Select(Visible));
	}

	[Fact]
	public void BackToTheMenuAndTheNextRunStartsFromZero () {
		Play("classic");
		TapRows(1, 2);
		Tap("3", false);
		Press("backtoMenu");
		Assert.Equal(0, Application.loadedLevel);
		Press("playButton");
		Press("classicButton");
		float start = TunnelZ();
		Tap("1");
		Assert.Equal("1", TimeInfo());
		// tileScript.currentScore is static, so these checks show the new run counts from 1 again
		// instead of going on from the lost run.
		Assert.Equal(start, TunnelZ());
	}
}

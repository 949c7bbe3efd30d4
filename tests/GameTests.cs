/*
 * Drives the game through Program.Do one action at a time, so every test passes through the same
 * frame loop as standard input, and checks scene objects, GUI.drawn and PlayerPrefs. The
 * constructor restores every static field in Goal's assembly to the value captured when the class
 * was first used, then starts the engine on a fresh temporary prefs file. Test parallelization is
 * off because all of this state is static. The helpers click controls by their drawn text, which
 * needs at least one frame since the scene loaded so that GUI.drawn is filled. Level1 and Finish
 * chain these into a route from the menu to level 1's goal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game as a player would, through the objects that example/ builds.
public class GameTests {
	// The scripts' static fields as the program starts; set back before each test.
	static readonly List<(FieldInfo field, object value)> statics = typeof(Goal).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
		.Select(f => (f, f.GetValue(null))).ToList();
	/// <summary>
	/// A new file name for each instance, and xUnit makes one instance per test, so each test
	/// starts with no saved prefs.
	/// </summary>
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

	public GameTests() {
		// Restored before Program.Start, so the objects it builds see the starting values.
		foreach (var (field, value) in statics) field.SetValue(null, value);
		Program.Start(prefs);
	}

	static void Run(params string[] actions) {
		foreach (var action in actions) Program.Do(action);
	}

	// Clicks just inside the top left corner of the nth control drawn with that text.
	static void Click(string text, int nth = 0) {
		// Reads the last frame's controls; ElementAt throws when fewer than nth + 1 controls carry
		// that text.
		var rect = GUI.drawn.Where(d => d.text == text).ElementAt(nth).rect;
		// Invariant formatting writes the decimal point that Number parses, and 2 pixels in keeps
		// the click inside Rect.Contains's half-open bounds.
		Run(FormattableString.Invariant($"click {rect.x + 2} {rect.y + 2}"));
	}

	static bool Drawn(string text) => GUI.drawn.Any(d => d.text == text);
	static Transform Find(string name) => GameObject.Find(name).transform;
	/// <summary>
	/// A prefab's AudioSource is not counted, since prefabs are outside Engine.scene.
	/// </summary>
	static IEnumerable<AudioSource> Players() => Engine.scene.Select(g => g.GetComponent<AudioSource>()).Where(a => a != null);

	static void Angles(Vector3 expected, Vector3 actual) {
		// IEEERemainder maps the difference into [-180, 180], so 350 against -10 gives 0 and
		// passes; precision 2 compares to two decimals.
		Assert.Equal(0, Math.IEEERemainder(actual.x - expected.x, 360), 2);
		Assert.Equal(0, Math.IEEERemainder(actual.y - expected.y, 360), 2);
		Assert.Equal(0, Math.IEEERemainder(actual.z - expected.z, 360), 2);
	}

	// From the menu, through the world select, into level 1.
	static void Level1() {
		// "load 1" switches at the end of its frame, and the wait then draws the menu so that
		// Click has controls. The first empty-text control leads to index 2, the world select, and
		// from there to 8, level 1.
		Run("load 1", "wait 0.05");
		Click("");
		Run("wait 0.05");
		Click("");
		Run("wait 0.05");
	}

	// Plays level 1 to the goal in ten seconds with that many deaths; gives the score shown.
	static int Finish(int deaths) {
		Level1();
		for (int i = 0; i < deaths; i++) Run("touch Fire");
		// Waits frame by frame until the timer shows ten seconds, capped at 1000 frames.
		for (int i = 0; i < 1000 && !Drawn("Time: 00:10"); i++) Run("wait 0");
		// The extra frame draws the score screen; Single throws unless exactly one label starts
		// with "Score: ", whose seven characters Substring skips.
		Run("touch Goal", "wait 0");
		return int.Parse(GUI.drawn.Single(d => d.text.StartsWith("Score: ")).text.Substring(7));
	}

	// After PN the camera is back at its fixed view, and the next P1 moves it again.
	static void FixedView() {
		Run("touch PN");
		Assert.Equal(new Vector3(0, 6, -25), Camera.main.transform.position);
		Angles(new Vector3(14, 0, 0), Camera.main.transform.eulerAngles);
		Run("touch P1", "wait 0.5");
		Assert.NotEqual(new Vector3(0, 6, -25), Camera.main.transform.position);
	}

	[Fact]
	public void Boot_goes_on_to_the_menu() {
		Assert.Equal(0, Application.loadedLevel);
		Run("wait 0");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Menu_opens_the_world_select_and_info_and_draws_the_copyright() {
		Run("wait 0.05");
		Assert.Contains(GUI.drawn, d => d.kind == "label" && d.text.StartsWith("© Copyright"));
		Click("");
		Assert.Equal(2, Application.loadedLevel);
		Run("load 1", "wait 0.05");
		Click("", 1);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Escape_returns_to_the_menu_and_quits_from_it() {
		// "load 3" switches at the end of its frame, so escape is pressed in index 3.
		Run("load 3", "key escape");
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(Engine.quit);
		Run("key escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Music_plays_once_with_the_scene_clip_and_the_toggle_stops_it() {
		Run("wait 0.05");
		var music = Assert.Single(Players());
		Assert.Equal("menu music", music.clip.name);
		Assert.True(music.isPlaying);
		Run("load 8", "wait 0.05");
		Assert.Equal("level music", music.clip.name);
		Run("load 1", "wait 0.05");
		// Coming back to the menu makes no second AudioSource or Counter.
		Assert.Same(music, Assert.Single(Players()));
		Assert.Single(Engine.scene, g => g.name == "Counter");
		Click("Music");
		Run("wait 0.05");
		Assert.False(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("music?"));
	}

	[Fact]
	public void Extreme_mode_is_stored_and_takes_the_checkpoint_away() {
		Run("wait 0.05");
		Click("Extreme?");
		Run("wait 0.05");
		Assert.Equal(1, PlayerPrefs.GetInt("extreme?"));
		Run("load 8", "wait 0.05");
		Assert.Null(GameObject.Find("Checkpoint"));
		Run("touch Fire", "wait 0.05");
		// (0, 1.1, 0) is the start from Scenes.Level, so without a checkpoint the player respawns
		// there.
		Assert.Equal(new Vector3(0, 1.1f, 0), Find("Player").position);
	}

	[Fact]
	public void Level_select_opens_a_level_only_once_unlocked() {
		Run("load 2", "wait 0.05");
		Click("", 1);
		// While 2lock exists, the click leaves the world select open.
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(GameObject.FindWithTag("2lock"));
		PlayerPrefs.SetInt("2unlocked", 1);
		Run("load 2", "wait 0.05");
		Assert.Null(GameObject.FindWithTag("2lock"));
		Click("", 1);
		// 9 is level 2's index, one past level 1's 8.
		Assert.Equal(9, Application.loadedLevel);
	}

	[Fact]
	public void Info_opens_about_credits_and_help_with_text_sized_to_the_screen() {
		foreach (var (zone, index, words) in new[] { (0, 5, "Thanks For Playing"), (1, 6, "Song: Space"), (2, 4, "Tap the screen") }) {
			Run("load 3", "wait 0.05");
			Click("", zone);
			Assert.Equal(index, Application.loadedLevel);
			Run("wait 0.05");
			var text = Engine.scene.Select(g => g.GetComponent<GUIText>()).Single(t => t != null);
			Assert.Contains(words, text.text);
			// 768 / 17 is 45 in integer division, taken from the 768-high screen that
			// Program.Start sets.
			Assert.Equal(768 / 17, text.fontSize);
		}
	}

	[Fact]
	public void Level_has_one_timer_that_goes_on_counting_after_a_restart() {
		Level1();
		var timer = Assert.Single(Engine.scene, g => g.tag == "timer");
		Assert.True(Drawn("Time: 00:00") && Drawn("Deaths: 0") && Drawn("Level: 1") && Drawn("High Score: 0"));
		Run("wait 2", "key r", "wait 1");
		Assert.Same(timer, Assert.Single(Engine.scene, g => g.tag == "timer"));
		// Two seconds, a restart and one more second show 00:03: the same timer object survives
		// the reload and keeps counting.
		Assert.True(Drawn("Time: 00:03"));
	}

	[Fact]
	public void Fire_and_fallout_count_a_death_and_respawn_at_the_checkpoint() {
		Level1();
		Run("touch Checkpoint", "touch Fire", "wait 0.05");
		Assert.Equal(Find("Checkpoint").position, Find("Player").position);
		Assert.True(Drawn("Deaths: 1"));
		Run("touch Fallout", "wait 0.05");
		Assert.Equal(Find("Checkpoint").position, Find("Player").position);
		Assert.True(Drawn("Deaths: 2"));
		Assert.Equal(2, PlayerPrefs.GetInt("totalDeaths"));
	}

	[Fact]
	public void Goal_stores_the_best_score_and_unlocks_the_next_level_for_good() {
		var best = Finish(2);
		// Ten seconds plus 30 for each of the two deaths gives an exponent of 70, so the expected
		// score is about 932,400; the range allows for rounding.
		var expected = (int)(Math.Pow(.999001f, 10 + 2 * 30) * 1000000);
		Assert.InRange(best, expected - 1, expected + 1);
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal(best, PlayerPrefs.GetInt("level1"));
		Assert.Equal(best, PlayerPrefs.GetInt("level1raw"));
		Assert.Equal(1, PlayerPrefs.GetInt("2unlocked"));

		var worse = Finish(3);
		Assert.True(worse < best);
		Assert.Equal(worse, PlayerPrefs.GetInt("level1raw"));
		// level1raw takes every run, while level1 keeps the best one rather than the lower score.
		Assert.Equal(best, PlayerPrefs.GetInt("level1"));

		Run("key escape", "key escape");
		// Program.Start clears PlayerPrefs and reads the file back, so these checks pass only if
		// the escapes ended in Application.Quit, which writes it.
		Program.Start(prefs);
		Assert.Equal(best, PlayerPrefs.GetInt("level1"));
		Assert.Equal(1, PlayerPrefs.GetInt("2unlocked"));
	}

	[Fact]
	public void Score_screen_shows_the_run_and_other_scenes_clear_the_raw_scores() {
		var score = Finish(1);
		Assert.True(Drawn("Deaths: 1") && Drawn("Time: 00:10") && Drawn("High Score: " + score));
		Run("key escape");
		Assert.Equal(0, PlayerPrefs.GetInt("level1raw"));
	}

	[Fact]
	public void Restart_reloads_the_level_and_q_and_the_menu_buttons_go_to_the_menu() {
		Level1();
		var player = GameObject.Find("Player");
		Run("key r", "wait 0.05");
		Assert.Equal(8, Application.loadedLevel);
		// The bool operator is false for a destroyed object: the reload removed the old player.
		Assert.False(player);
		Assert.NotNull(GameObject.Find("Player"));
		Run("key q");
		Assert.Equal(1, Application.loadedLevel);
		foreach (var index in new[] { "8", "3" }) {
			Run("load " + index, "wait 0.05");
			Click("Menu");
			Assert.Equal(1, Application.loadedLevel);
		}
	}

	[Fact]
	public void High_scores_show_total_deaths_and_open_the_level_scores_and_reset_stats_zeroes_its_keys() {
		PlayerPrefs.SetInt("totalDeaths", 4);
		Run("wait 0.05");
		Click("High Scores");
		Assert.Equal(18, Application.loadedLevel);
		Run("wait 0");
		Assert.True(Drawn("Total Deaths: 4"));
		for (int level = 1; level <= 5; level++) {
			Run("load 18", "wait 0");
			Click("Level " + level + " Scores");
			// The Level 1 to 5 Scores buttons open indexes 13 to 17.
			Assert.Equal(12 + level, Application.loadedLevel);
		}
		foreach (var key in new[] { "level1", "2unlocked", "level6", "6unlocked" }) PlayerPrefs.SetInt(key, 7);
		Run("load 19", "wait 0");
		Assert.Equal(0, PlayerPrefs.GetInt("level1") + PlayerPrefs.GetInt("2unlocked") + PlayerPrefs.GetInt("totalDeaths"));
		// level6 and 6unlocked keep their 7 each, 14 together.
		Assert.Equal(14, PlayerPrefs.GetInt("level6") + PlayerPrefs.GetInt("6unlocked"));
	}

	[Fact]
	public void Obstacles_turn_at_their_rates_and_moving_turns_back_at_three() {
		Run("load 8");
		var start = Time.time;
		Run("wait 1");
		// Measured, since the last frame of the wait may pass one second.
		var t = Time.time - start;
		Angles(new Vector3(20 * t, 0, 0), Find("RotateX1").eulerAngles);
		Angles(new Vector3(-20 * t, 0, 0), Find("RotateXNegative").eulerAngles);
		Angles(new Vector3(0, 0, 20 * t), Find("RotateZ1").eulerAngles);
		Angles(new Vector3(0, 0, 60 * t), Find("RotateZ2").eulerAngles);
		Angles(new Vector3(0, 0, -20 * t), Find("RotateZNegative").eulerAngles);
		Angles(new Vector3(0, 100 * t, 0), Find("Spin").eulerAngles);

		var xs = new List<double>();
		for (int i = 0; i < 80; i++) {
			Run("wait 0");
			xs.Add(Find("Moving").position.x);
		}
		// Every frame moves Moving by 0.2 in x; 80 frames cover 16 units, enough to reach both
		// turning points.
		Assert.All(xs.Zip(xs.Skip(1), (a, b) => Math.Abs(b - a)), step => Assert.Equal(0.2, step, 3));
		// The 0.21 margin allows one step of 0.2 past ±3 before it turns.
		Assert.InRange(xs.Max(), 2.99, 3.21);
		Assert.InRange(xs.Min(), -3.21, -2.99);
	}

	[Fact]
	public void Camera_effects_run_after_P1_and_PN_puts_the_fixed_view_back() {
		// Perspective swings the camera round the player, then tilts it to 40 degrees.
		Run("load 8", "touch P1", "wait 1");
		var angles = Camera.main.transform.eulerAngles;
		Assert.True(angles.y > 0 && angles.y < 180 && angles.x >= 40, angles.ToString());
		FixedView();

		// Index 9 is course number 1, which gets Spinning.
		Run("load 9", "touch P1", "wait 0.5");
		// Both values are rounded to whole degrees before comparing.
		Assert.NotEqual(14, Camera.main.transform.eulerAngles.x, 0);
		FixedView();

		// Perspective1 holds still at yaw 270 below z 10.
		Run("load 11", "wait 0.5");
		Assert.Equal(270, Camera.main.transform.eulerAngles.y);
		Run("touch P1", "wait 0.5");
		Assert.NotEqual(270, Camera.main.transform.eulerAngles.y, 0);
		FixedView();

		// Index 10 is course number 2, which gets FovPulse; within 150 frames the field of view
		// must reach exactly 25 and 95.
		Run("load 10", "touch P1");
		var views = new List<float>();
		for (int i = 0; i < 150; i++) {
			Run("wait 0");
			views.Add(Camera.main.fieldOfView);
		}
		Assert.Equal(25, views.Min());
		Assert.Equal(95, views.Max());
		Run("touch PN");
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void Jumping_spins_the_graphics_half_a_turn_and_landing_sets_the_tilt_back() {
		Run("load 8", "wait 0.05");
		var player = GameObject.Find("Player");
		// Held ungrounded for 0.4 seconds, long enough for the half turn to z 180.
		player.GetComponent<CharacterController>().isGrounded = false;
		Run("wait 0.4");
		Angles(new Vector3(0, 0, 180), player.transform.eulerAngles);
		player.GetComponent<CharacterController>().isGrounded = true;
		Run("wait 0");
		Angles(new Vector3(0, 0, 0), player.transform.eulerAngles);
	}
}

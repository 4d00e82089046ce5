// The game played as a user plays it: the Player's commands, then what the user would see.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Two commands in one string. Run splits every argument on the newline, so this can sit beside
	/// other commands in one call. Traced through the menus test, it loads WorldSelect and then
	/// VolcanoSelect after the MainMenu that a new run opens with.
	/// </summary>
	const string ToVolcanoSelect = "click LoadMain\nclick MainMenu";
	/// <summary>
	/// This writer is never cleared during a test. Lines from an earlier Play in the same test stay
	/// in every later result, Count and Levels.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Each test starts with no saved progress. A test that needs progress writes it with
		// PlayerPrefs.SetInt before calling Play.
		File.Delete(PlayerPrefs.File);
		// Only standard output is captured. Errors that Engine.Report writes to Console.Error
		// never appear in the returned lines.
		Console.SetOut(output);
	}

	// A new run of the game, then the commands; all that was printed since the test began.
	string[] Play(params string[] commands)
	{
		Player.Start();
		return Run(commands);
	}

	string[] Run(params string[] commands)
	{
		// Play(ToVolcanoSelect, "click VL1") therefore runs three commands, one after another.
		foreach (string command in commands.SelectMany(c => c.Split('\n'))) Player.Run(command);
		// The writer's whole content is split afresh on each call, so the array grows over the
		// test. RemoveEmptyEntries drops the empty piece after the final newline.
		return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// Run with no commands only rereads the output. Engine.Frame writes "level " plus the name on
	/// each load, and Substring(6) removes that six-character prefix.
	/// </summary>
	string[] Levels() { return Run().Where(l => l.StartsWith("level ")).Select(l => l.Substring(6)).ToArray(); }

	/// <summary>
	/// This is a prefix match over everything printed in the test. For example, "instantiated
	/// LevelFailed" also counts a line that goes on with "(Clone) at (0.0, 1.0, -1.0)".
	/// </summary>
	int Count(string start) { return Run().Count(l => l.StartsWith(start)); }

	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	static Rigidbody Dragon { get { return GameObject.Find("Dragon").rigidbody; } }

	[Fact]
	public void Menus_buttons_load_their_levels()
	{
		Play("click LoadMain", "click LoadGame", "click LoadClassic");
		Play(ToVolcanoSelect, "click VL1", "hit Spike", "wait 0.5", "click VolcMenu");
		// The first Play gives MainMenu, then WorldSelect, MainMenu and ClassicMode, one per
		// click. The second gives MainMenu, WorldSelect, VolcanoSelect, Vlevel1, then
		// VolcanoSelect again after the crash.
		Assert.Equal(new[] { "MainMenu", "WorldSelect", "MainMenu", "ClassicMode", "MainMenu", "WorldSelect", "VolcanoSelect", "Vlevel1", "VolcanoSelect" }, Levels());
	}

	[Fact]
	public void A_touch_reaches_the_nearest_object_under_it()
	{
		Play(ToVolcanoSelect, "click VL1", "hit Spike", "wait 0.5", "touch 0 1");
		// Skip(3) passes over MainMenu, WorldSelect and VolcanoSelect. The second Vlevel1 shows
		// the level loaded again, as a click on LevelFailed(Clone) does; that object is
		// instantiated at (0, 1, -1), under the touched point.
		Assert.Equal(new[] { "Vlevel1", "Vlevel1" }, Levels().Skip(3));
	}

	[Fact]
	public void Level_select_with_nothing_saved_opens_level_1()
	{
		string[] lines = Play(ToVolcanoSelect, "click VL1");
		Assert.Equal(1, Global.volcanoworld);
		Assert.Contains("clip 1 on VL1", lines);
		Assert.Equal("Vlevel1", Levels().Last());
	}

	[Fact]
	public void A_locked_level_button_neither_loads_nor_plays()
	{
		// With 3 levels passed, VL3 is the highest open button. It plays its clip, while VL4 plays
		// nothing and loads nothing.
		PlayerPrefs.SetInt("VolcanosPassed", 3);
		string[] lines = Play(ToVolcanoSelect, "click VL4");
		Assert.Contains("clip 3 on VL3", lines);
		Assert.DoesNotContain("clip 4 on VL4", lines);
		Assert.Equal("VolcanoSelect", Application.loadedLevelName);
	}

	[Fact]
	public void A_passed_level_stays_unlocked_in_a_later_run()
	{
		Play(ToVolcanoSelect, "click VL1", "click Dragon", "enter Flag");
		Play(ToVolcanoSelect, "click VL2");
		Assert.Equal(2, Global.volcanoworld);
		Assert.Equal("Vlevel2", Application.loadedLevelName);
	}

	[Fact]
	public void Each_level_starts_afresh_at_its_spike_speed()
	{
		// Vlevel1 is entered twice, once after a crash. A tiny wait after the reload lets the new
		// level's scripts set the values checked below.
		Play(ToVolcanoSelect, "click VL1", "click Dragon", "hit Spike", "wait 0.5", "click VolcMenu", "click VL1", "wait 0.02");
		Assert.Equal(2.5f, Global.spikespeed);
		Assert.Equal(0, Global.die + Global.gamestarted);
		Play("click LoadClassic", "wait 0.02");
		Assert.Equal(7f, Global.spikespeed);
	}

	[Fact]
	public void A_tap_starts_the_flight_and_each_tap_flaps()
	{
		string[] lines = Play(ToVolcanoSelect, "click VL1", "click Dragon", "wait 0.02");
		Assert.Contains("destroyed TapStart", lines);
		Assert.Contains("sound Dragon", lines);
		Assert.True(Dragon.useGravity);
		// A single flap lifts the Dragon at between 7 and 8 units per second and tilts it nose-up.
		Assert.InRange(Dragon.velocity.y, 7f, 8f);
		Assert.True(Dragon.transform.rotation.z > 0);
		Run("wait 1");
		// After one more second gravity has turned the velocity downward, and the tilt follows it
		// below zero.
		Assert.True(Dragon.velocity.y < 0 && Dragon.transform.rotation.z < 0);
	}

	[Fact]
	public void Once_started_spikes_and_fire_come_left_and_the_camera_follows()
	{
		Play(ToVolcanoSelect, "click VL1", "click Dragon", "wait 1");
		Assert.InRange(At("Spike").x, 5f, 6f);
		Assert.True(At("Fire").x < 5 && At("Fire").y > -5);
		Assert.InRange(At("Followme").x, 0.2f, 0.3f);
		Assert.InRange(At("Camera").x, 0.01f, At("Followme").x);
	}

	[Fact]
	public void A_crash_fails_the_level_and_restart_reloads_it()
	{
		PlayerPrefs.SetInt("VolcanosPassed", 2);
		string[] lines = Play(ToVolcanoSelect, "click VL2", "click Dragon", "hit Spike", "wait 0.4");
		Assert.Null(GameObject.Find("Followme"));
		Assert.Equal(0f, Global.spikespeed);
		Assert.Contains("instantiated Flash(Clone) at (0.0, 0.0, 0.0)", lines);
		// At 0.4 seconds after the hit the failure panel is not out yet. It is checked again below
		// once 0.6 seconds have passed.
		Assert.Equal(0, Count("instantiated LevelFailed"));
		Run("wait 0.2", "click LevelFailed(Clone)");
		Assert.Contains("instantiated LevelFailed(Clone) at (0.0, 1.0, -1.0)", Run());
		Assert.Equal(new[] { "Vlevel2", "Vlevel2" }, Levels().Skip(3));
	}

	[Fact]
	public void The_die_sound_and_a_pipes_point_come_once()
	{
		Play("click LoadClassic", "click Dragon", "wait 0.2");
		string pipe = GameObject.FindGameObjectsWithTag("Spike").Single().name;
		// Two entries and two hits on the same pipe still give one point, one pipe sound and one
		// kill sound.
		Run("enter " + pipe, "enter " + pipe, "hit " + pipe, "hit " + pipe);
		Assert.Equal(1, Global.pipescore);
		Assert.Equal(1, Count("sound " + pipe));
		Assert.Equal(1, Count("sound KillSound"));
	}

	[Fact]
	public void The_flag_finishes_the_level_and_next_level_follows()
	{
		string[] lines = Play(ToVolcanoSelect, "click VL1", "click Dragon", "enter Flag", "wait 1");
		Assert.True(Dragon.isKinematic);
		// After the flag, the Dragon is kinematic and has still moved on to between 5 and 5.5 in x
		// within the second.
		Assert.InRange(Dragon.transform.position.x, 5f, 5.5f);
		Assert.Equal(2, PlayerPrefs.GetInt("VolcanosPassed"));
		Assert.Contains("instantiated LevelComplete(Clone) at (0.0, 1.0, -1.0)", lines);
		Run("click LevelComplete(Clone)");
		Assert.Equal("Vlevel2", Levels().Last());
	}

	[Fact]
	public void A_passed_level_never_lowers_progress_and_the_last_opens_the_jungle()
	{
		PlayerPrefs.SetInt("VolcanosPassed", 5);
		Play(ToVolcanoSelect, "click VL1", "click Dragon", "enter Flag");
		// Passing level 1 with 5 already saved leaves the saved value at 5.
		Assert.Equal(5, PlayerPrefs.GetInt("VolcanosPassed"));
		PlayerPrefs.SetInt("VolcanosPassed", 25);
		Play(ToVolcanoSelect, "click VL25", "click Dragon", "enter Flag", "click LevelComplete(Clone)", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("JunglesPassed"));
		// Finishing level 25 saves one jungle level passed and goes back to WorldSelect.
		Assert.Equal(new[] { "Vlevel25", "WorldSelect" }, Levels().Skip(Levels().Length - 2));
	}

	[Fact]
	public void No_flap_after_dying_or_finishing()
	{
		Play(ToVolcanoSelect, "click VL1", "click Dragon", "hit Spike", "click Dragon");
		Play(ToVolcanoSelect, "click VL1", "click Dragon", "enter Flag", "click Dragon");
		// Count spans both runs, so 2 means one flap sound per run, from the first click. The
		// click after dying or finishing adds none.
		Assert.Equal(2, Count("sound Dragon"));
	}

	[Fact]
	public void Classic_mode_spawns_pipes_and_scores_them()
	{
		string[] lines = Play("click LoadClassic", "click Dragon", "wait 0.2");
		Assert.Contains("instantiated PipeSpawner(Clone) at (0.0, 0.0, 0.0)", lines);
		Assert.Single(GameObject.FindGameObjectsWithTag("Spike"));
		Run("enter " + GameObject.FindGameObjectsWithTag("Spike").Single().name, "wait 1.5");
		Assert.Equal("1", GameObject.Find("Score").guiText.text);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Spike").Length);
	}

	[Fact]
	public void Ads_show_on_their_timers_across_levels()
	{
		Play("wait 23.9", "click LoadMain");
		// Engine.Start sets Time.time to 0, so the first ad falls between 23.9 and 24.1 seconds.
		Assert.Equal(0, Count("instantiated Fullad"));
		Run("wait 0.2");
		Assert.Equal(1, Count("instantiated Fullad"));
		Play("wait 30.1");
		// The count is cumulative: 1 from the run above, plus 2 in this new run of 30.1 seconds.
		Assert.Equal(3, Count("instantiated Fullad"));
	}

	[Fact]
	public void Ad_counters_show_the_ad_at_2_and_7_and_start_again()
	{
		// The second visit to LoadMain brings the first ad. The next one follows after two more
		// round trips.
		Play("click LoadMain", "click LoadGame", "click LoadMain", "click LoadGame", "click LoadMain");
		Assert.Equal(1, Count("instantiated Fullad"));
		Run("click LoadGame", "click LoadMain", "wait 0.02");
		Assert.Equal(2, Count("instantiated Fullad"));
		Run("click MainMenu", "click VL1");
		for (int i = 1; i <= 6; i++) Run("hit Spike", "wait 0.5", "click LevelFailed(Clone)");
		Assert.Equal(2, Count("instantiated Fullad"));
		Run("click Dragon", "enter Flag", "wait 0.02", "click LevelComplete(Clone)");
		Assert.Equal(3, Count("instantiated Fullad"));
		for (int i = 1; i <= 7; i++)
		{
			Run("hit Spike", "wait 0.5", "click LevelFailed(Clone)");
			// The first six failures after the restart show no ad, and the seventh shows one.
			Assert.Equal(i < 7 ? 3 : 4, Count("instantiated Fullad"));
		}
	}

	[Fact]
	public void The_ad_goes_after_7_seconds()
	{
		Play("click LoadMain", "click LoadGame", "click LoadMain", "wait 6.9");
		Assert.NotNull(GameObject.Find("Fullad(Clone)"));
		Run("wait 0.2");
		// The ad is still there at 6.9 seconds and gone by 7.1.
		Assert.Null(GameObject.Find("Fullad(Clone)"));
	}

	[Fact]
	public void Music_plays_across_menus_and_stops_where_each_track_ends()
	{
		PlayerPrefs.SetInt("VolcanosPassed", 25);
		Play("click LoadMain", "click LoadGame", "wait 0.02");
		Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
		Run("click LoadMain", "click MainMenu", "wait 0.02");
		// Music stays alive from WorldSelect through MainMenu and is gone once VolcanoSelect
		// loads.
		Assert.Empty(GameObject.FindGameObjectsWithTag("Music"));
		Run("click VL25");
		Assert.NotNull(GameObject.Find("AmbientSounds"));
		Run("click Dragon", "enter Flag", "click LevelComplete(Clone)", "wait 0.02");
		Assert.Null(GameObject.Find("AmbientSounds"));
		// Finishing level 25 removes the ambient object, and its sound had started exactly once.
		Assert.Equal(1, Count("sound AmbientSounds"));
	}
}

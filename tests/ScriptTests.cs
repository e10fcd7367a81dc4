/*
 * Plays each script in src/ through the example's Scene and the Host, then checks the lines
 * Host.Log printed, each prefixed with the game time to two decimals. Play resets and builds the
 * scene, which applies the set-up steps (pref, display, field=value) and then clears their lines.
 * It then starts the scripts and replays every step through Scene.Step, which skips those set-up
 * steps. Saw requires each expected line to be somewhere in Host.Lines. FadeAt moves the clock to
 * an absolute time and reads the shared fade direction. Host, PlayerPrefs and FadeInOut's fields
 * are static, so each test begins with Play and runs one at a time.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state (clock, scene, prefs, the fader's direction).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of ../shared/jobs.md, started the way the example starts it, then the rules it rests on.
public class ScriptTests
{
	static Scene Play(string scripts, params string[] steps)
	{
		// Host.Reset leaves FadeInOut's statics alone, so the direction is put back to its initial
		// -1 here; a test that ends with it at 1 would otherwise start the next one covered.
		FadeInOut.fadeDir = -1;
		// The same steps go to both calls: Build applies only pref, display and field=value, and
		// Step skips exactly those, running wait, mouse, pos, rot and messages in order.
		Scene scene = Scene.Build(scripts, steps);
		scene.Start();
		foreach (string step in steps)
			scene.Step(step);
		return scene;
	}

	static Scene Play(string scripts, string steps, string[] lines)
	{
		// Empty entries are dropped, so "" gives no steps at all.
		Scene scene = Play(scripts, steps.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		Saw(lines);
		return scene;
	}

	static void Saw(params string[] lines)
	{
		// Only presence is checked, not order or extra lines. This is why several tests also
		// assert Host.Lines.Count.
		foreach (string line in lines)
			Assert.Contains(line, Host.Lines);
	}

	// The fader's direction at that game time.
	static int FadeAt(Scene scene, double time)
	{
		// Waits the gap to the absolute time, and Host.Run rounds it to whole 0.01 s frames: at
		// 2.00, a target of 2.59 runs 59 frames. A target already passed gives a negative wait,
		// which runs no frame.
		scene.Step($"wait:{time - Time.time}");
		return FadeInOut.fadeDir;
	}

	[Fact]
	public void Load_AsksForTheHospital() => Play("Load", "", new[] { "0.00 level Hospitle asked for" });

	[Theory]
	[InlineData("2560x1440", "0.00 resolution set 1280x800 full screen at 30 Hz")]
	[InlineData("2048x1536", "0.00 resolution set 1400x1050 full screen at 30 Hz")]
	[InlineData("1280x800", "0.00 resolution set 1280x800 full screen")]
	[InlineData("1334x750", "0.00 resolution set 1280x720 full screen")]
	[InlineData("1024x600", "0.00 resolution set 1024x600 full screen")]
	[InlineData("960x540", "0.00 resolution set 800x480 full screen")]
	[InlineData("1440x900")]
	public void ResolAND_SetsTheResolutionForListedModesOnly(string display, params string[] lines)
	{
		// The display size is set in Build before Start. For 1440x900 params gives an empty array,
		// so the count check below requires that nothing was printed.
		Play("ResolAND", "display:" + display, lines);
		// Build clears the lines printed during set-up, so the exact count rules out any further
		// resolution call.
		Assert.Equal(lines.Length, Host.Lines.Count);
	}

	[Theory]
	[InlineData("Level1Initializer", "0.00 pref GameLoad = 1", "0.00 pref Level = 1", "0.00 pref Kniga = 0", "0.00 pref CountB = 0")]
	[InlineData("Level2Initializer", "0.00 pref Level = 2", "0.00 pref CountA = 0")]
	[InlineData("Level3Initializer", "0.00 pref Level = 3", "0.00 pref CountA = 0", "0.00 pref Kniga = 0")]
	[InlineData("Level4Initializer", "0.00 pref Level = 4", "0.00 pref CountA = 0")]
	[InlineData("Level41Initializer", "0.00 pref Level = 41", "0.00 pref CountA = 0")]
	[InlineData("Level5Initializer", "0.00 pref Level = 5", "0.00 pref CountA = 0")]
	[InlineData("Level6Initializer", "0.00 pref Level = 6", "0.00 pref CountA = 0")]
	public void LevelInitializers_RecordTheLevel(string script, params string[] lines)
	{
		// Host.Reset empties the prefs, and SetInt prints whenever a key is new, so even a value
		// of 0 gives a line here.
		Play(script, "", lines);
		Assert.Equal(lines.Length, Host.Lines.Count);
	}

	[Theory]
	[InlineData("IntroGame", "2.00", "17.00", "50.00", "72.00", "96.00", "101.00")]
	[InlineData("IntroGame2", "2.00", "21.00", "53.50", "73.50", "103.50", "108.50")]
	public void IntroSlides_ShowOneSlideAtATime(string script, params string[] times)
	{
		// GameObject fields are made hidden during Build and that line is cleared, so each slide
		// shows up only as "shown". times[0] is when slide 1 appears, times[n-1] is when slide n
		// replaces slide n-1, and times[5] is when CubLoad appears. For IntroGame slide 2 this
		// expects "17.00 SlideObject1 hidden" and "17.00 SlideObject2 shown".
		Play(script, "wait:110", new[] { $"{times[0]} SlideObject1 shown", $"{times[5]} CubLoad shown" });
		for (int slide = 2; slide <= 6; slide++)
			Saw($"{times[slide - 1]} SlideObject{slide - 1} hidden", $"{times[slide - 1]} SlideObject{slide} shown");
	}

	[Fact]
	public void OpeningCutscene_PlaysAndLoadsLite()
	{
		Scene scene = Play("OpeningCutscene", "", new string[0]);
		// FadeAt only moves forward, so these times must rise; each one reads the direction at
		// that instant.
		Assert.Equal(new[] { -1, 1, -1, 1, -1, 1 }, new[] { 10.4, 10.6, 12.6, 16.6, 17.1, 19.1 }.Select(time => FadeAt(scene, time)));
		// From 19.10, three more seconds reach 22.10, past the 22.00 level request.
		scene.Step("wait:3");
		Saw("4.00 thisObject1 shown", "4.00 Partic shown", "4.00 Alma animates AlmaUP", "6.50 Monstr animates MonstrUP",
			"12.50 Partic hidden", "12.50 Alma1 shown", "16.50 Alma1 hidden", "16.50 Alma2 shown",
			"19.00 audioEnter plays pickSound", "22.00 level Lite asked for");
	}

	[Fact]
	public void FadeInOut_MovesItsAlphaAndClampsIt()
	{
		// Both fields are static, and set-up steps find them through GetField with
		// BindingFlags.Static. OnGUI adds 0.5 × 0.01 per frame, so over 100 frames alpha reaches
		// 0.5.
		Scene scene = Play("FadeInOut", "fadeDir=1", "fadeSpeed=0.5", "wait:1");
		Assert.Equal(0.5f, scene.Fader.alpha, 3);
		scene.Step("wait:2");
		// Two more seconds would add 1.0, but Clamp01 holds alpha at 1.
		Assert.Equal(1f, scene.Fader.alpha);
		// Set directly, because Step skips field=value steps. Three seconds at -0.5 per second
		// would take alpha from 1 to -0.5, so it is clamped to 0.
		FadeInOut.fadeDir = -1;
		scene.Step("wait:3");
		Assert.Equal(0f, scene.Fader.alpha);
		// Step counts the frame before OnGUI runs, so the first draw is logged at 0.01. It covers
		// the 1920x1080 screen that Host.Reset sets.
		Saw("0.01 GUI draws fadeOutTexture at (0, 0, 1920, 1080)");
	}

	[Theory]
	[InlineData("TriggerGlas1", 1.0)]
	[InlineData("TriggerGlas2", 0.5)]
	[InlineData("TriggerGlas3", 1.0, "1.00 Monstr shown")]
	[InlineData("TriggerGlasONOF", 2.0, "0.00 OBJ shown")]
	[InlineData("TriggerGlasOO", 0.5, "0.00 OBJ shown")]
	[InlineData("TRGlas4", 2.0)]
	[InlineData("TRGlas5", 2.0, "2.00 CAM1 shown", "2.00 MonstrGrup shown")]
	public void FadeTriggers_FadeOutAndBackIn(string script, double pause, params string[] lines)
	{
		// Scene.Step makes an object named Player with a collider, tags it Player and passes that
		// collider to OnTriggerEnter.
		Scene scene = Play(script, "OnTriggerEnter:Player", new[] { $"0.00 {script} Collider off", "0.00 audioEnter plays pickSound" });
		// One frame before pause the screen is still covered; at pause the fade has turned back.
		Assert.Equal(1, FadeAt(scene, pause - 0.01));
		Assert.Equal(-1, FadeAt(scene, pause));
		Saw(lines.Append($"{pause:F2} {script} destroyed").ToArray());
	}

	[Theory]
	[InlineData("TriggerGlas1", true)]
	[InlineData("TriggerGlas2", true)]
	[InlineData("TriggerGlas3", false)]
	[InlineData("TriggerGlasONOF", true)]
	[InlineData("TriggerGlasOO", true)]
	[InlineData("TRGlas4", true)]
	[InlineData("TRGlas5", true)]
	[InlineData("ScriptedTrigger", false)]
	[InlineData("TriggerLevel5", false)]
	[InlineData("TriggerQestLevel3", false)]
	[InlineData("TriggerAnimation", false)]
	[InlineData("LiftLevel3", false)]
	public void Triggers_KeepTheirColliderForAnotherTag(string script, bool runsTheRest)
	{
		// A collider tagged Enemy enters instead. Twenty seconds runs past the longest pause
		// above, so a destruction that was going to happen has had time to.
		Play(script, "OnTriggerEnter:Enemy", "wait:20");
		Assert.DoesNotContain($"0.00 {script} Collider off", Host.Lines);
		Assert.Equal(runsTheRest, Host.Lines.Any(line => line.EndsWith($"{script} destroyed")));
	}

	[Fact]
	public void ScriptedTrigger_PlaysItsSceneThenShowsAILevel() => Play("ScriptedTrigger", "OnTriggerEnter:Player wait:9", new[]
	{
		"0.00 Alma1 shown", "0.00 SaundOBJ shown", "0.00 Camera2 Camera off", "0.00 Camera4 Camera off", "0.00 CAM shown",
		"0.00 JOY1 Collider off", "0.00 ScriptedTrigger Collider off", "7.00 audioEnter plays pickSound", "7.00 Alma2 shown",
		"8.00 audioEnter plays pickSound1", "8.00 AILevel shown", "8.00 Camera2 Camera on", "8.00 Camera4 Camera on",
		"8.00 JOY3 Collider on", "8.00 CAM destroyed", "8.00 ScriptedTrigger destroyed",
	});

	[Fact]
	public void TriggerCamera_PlaysRicarForFifteenSeconds() => Play("TriggerCamera", "OnTriggerEnter:Player wait:16", new[]
	{
		"0.00 Alma shown", "0.00 Camera3 Camera off", "0.00 Ricar shown", "0.00 JOY2 Collider off", "0.00 TriggerCamera Collider off",
		"0.00 audioEnter plays pickSound looped", "0.00 Ricar animates RicarClip", "15.00 Camera2 Camera on", "15.00 Ricar hidden",
		"15.00 JOY1 Collider on", "15.00 Alma destroyed", "15.00 TriggerCamera destroyed",
	});

	[Fact]
	public void TriggerLevel5_ClosesTheDoorThenShowsNextLevel()
	{
		Scene scene = Play("TriggerLevel5", "OnTriggerEnter:Player", new[]
		{
			"0.00 TriggerLevel5 Collider off", "0.00 Camera2 Camera off", "0.00 JOY3 Collider off", "0.00 CAM shown",
			"0.00 audioEnter plays pickSound1", "0.00 Door animates DoorClose",
		});
		// The fade turns to 1 between 2.59 and 2.60. One more second from 2.60 reaches the 3.60
		// lines.
		Assert.Equal(-1, FadeAt(scene, 2.59));
		Assert.Equal(1, FadeAt(scene, 2.6));
		scene.Step("wait:1");
		Saw("0.30 Alma1 shown", "0.30 audioEnter1 plays pickSound", "3.60 Camera4 Camera on", "3.60 JOY1 Collider on",
			"3.60 NextLevel shown", "3.60 CAM destroyed", "3.60 TriggerLevel5 destroyed");
	}

	[Fact]
	public void TriggerQestLevel3_RunsThroughTheAlmasAndTheExplosion() => Play("TriggerQestLevel3", "OnTriggerEnter:Player wait:18", new[]
	{
		"0.00 Alma1 shown", "0.00 Camera2 Camera off", "0.00 CAM shown", "0.00 JOY1 Collider off", "0.00 TriggerQestLevel3 Collider off",
		"7.00 audioEnter plays pickSound", "7.40 Alma1 hidden", "7.40 Alma2 shown", "15.40 audioEnter plays pickSound1",
		"15.80 Alma2 hidden", "15.80 Alma3 shown", "16.30 Explosion shown", "17.30 Alma3 hidden", "17.30 audioEnter plays pickSound2",
		"17.30 Camera2 Camera on", "17.30 JOY2 Collider on", "17.30 CAM destroyed", "17.30 TriggerQestLevel3 destroyed",
	});

	[Fact]
	public void TriggerAnimation_PlaysRC1AndShowsGlasForSixSeconds() => Play("TriggerAnimation", "OnTriggerEnter:Player wait:7", new[]
	{
		"0.00 TriggerAnimation Collider off", "0.00 audioEnter plays pickSound", "0.00 Ricar animates RC1", "0.00 Glas shown",
		"6.00 Glas hidden", "6.00 TriggerAnimation destroyed",
	});

	[Fact]
	public void TriggerAnimation2_PlaysThreeClips() => Play("TriggerAnimation2", "OnTriggerEnter:Player wait:8", new[]
	{
		"0.00 thisObject2 shown", "0.00 TriggerAnimation2 Collider off", "0.00 audioEnter plays pickSound", "0.00 Ricar animates FirstClip",
		"0.00 Glas shown", "2.00 audioEnter1 plays pickSound1", "2.00 Ricar1 animates SecondClip", "7.00 thisObject2 animates ThirdClip",
		"7.00 Glas hidden", "7.00 TriggerAnimation2 destroyed",
	});

	[Fact]
	public void LiftLevel3_OpensTheLiftThenHidesGlasON() => Play("LiftLevel3", "OnTriggerEnter:Player wait:2", new[]
	{
		"0.00 LiftLevel3 Collider off", "0.00 audioEnter plays pickSound", "0.00 Lift animates DoorOpen", "0.00 GlasON shown",
		"1.00 GlasON hidden", "1.00 LiftLevel3 destroyed",
	});

	[Theory]
	[InlineData("DoorOpen", "0.00 Door Collider off", "0.00 Door plays openSound once at volume 1", "0.00 Door animates OpenClip",
		"1.00 Door Collider on", "1.00 Door Collider off", "1.00 Door plays closeSound once at volume 1", "1.00 Door animates DoorClose", "2.00 Door Collider on")]
	[InlineData("DoorOpen2", "0.00 Door plays openSound once at volume 1", "0.00 Door animates DoorOpen",
		"1.00 Door plays closeSound once at volume 1", "1.00 Door animates DoorClose")]
	[InlineData("DoorOpen3", "0.00 DoorBlocker Collider off", "0.00 Door plays openSound once at volume 1", "0.00 Door animates DoorOpen",
		"1.00 DoorBlocker Collider on", "1.00 DoorBlocker Collider off", "1.00 Door plays closeSound once at volume 1", "1.00 Door animates DoorClose",
		"2.00 DoorBlocker Collider on")]
	[InlineData("RejagOpenDoor", "0.00 Door animates DoorOpen", "1.00 thisObjects animates RC1", "1.00 Door animates DoorClose", "2.00 thisObjects animates RC2")]
	public void Doors_OpenThenClose(string script, params string[] lines)
	{
		// Two opendoor messages one second apart: the expected lines show the first opening the
		// door and the second closing it.
		Play(script, "opendoor wait:1 opendoor wait:1", lines);
		// Host.Lines must hold exactly one line more than those listed.
		Assert.Equal(lines.Length + 1, Host.Lines.Count);
	}

	[Fact]
	public void Door_RepeatsItsDirectionMidClip()
	{
		// Scene gives every AnimationClip a length of 1 s. The second message, at 0.50, comes
		// mid-clip and replays OpenClip; the third, at 2.00, closes the door.
		Play("DoorOpen", "opendoor wait:0.5 opendoor wait:1.5 opendoor", new[]
		{
			"0.00 Door animates OpenClip", "0.50 Door animates OpenClip", "2.00 Door animates DoorClose",
		});
		Assert.DoesNotContain("0.50 Door animates DoorClose", Host.Lines);
	}

	[Fact]
	public void CameraONOFF_SwitchesCamerasEachTime() => Play("CameraONOFF", "opendoor opendoor", new[]
	{
		"0.00 Camera2 Camera off", "0.00 audioStrah plays CameraON", "0.00 Camera2 Camera on",
		"0.00 audioEnter plays CameraOFF once at volume 0.5", "0.00 Camera1 Camera off",
	});

	[Theory]
	[InlineData("pref:NewLengiu=1", "ZapiskaRU")]
	[InlineData("pref:NewLengiu=2", "ZapiskaEN")]
	public void ZPOpen_ShowsTheNoteInTheSavedLanguage(string language, string note)
	{
		// The pref step is applied in Build, whose lines are cleared, so only the three lines from
		// the single opendoor remain.
		Play("ZPOpen", language + " opendoor", new[] { "0.00 Door shown", $"0.00 {note} shown", "0.00 audioEnter plays pickSound" });
		Assert.Equal(3, Host.Lines.Count);
		// A second Play resets the host, and two opendoor messages hide the note again.
		Play("ZPOpen", language + " opendoor opendoor", new[] { $"0.00 {note} hidden" });
	}

	[Theory]
	[InlineData("QestKey", "proverka", "0.00 Saund plays closeSound once at volume 1", "0.00 KluchOFF shown", "0.00 Door shown")]
	[InlineData("QestKey+picapKey", "pickup proverka wait:1", "0.00 Kluch shown", "0.00 picapKey destroyed", "0.00 Kluch hidden",
		"0.00 Key shown", "0.00 Saund plays openSound once at volume 1", "0.00 Key animates DoorOpen", "1.00 Door destroyed")]
	[InlineData("QestKey+picapKey+picapKey2", "pickup proverka", "0.00 picapKey2 destroyed", "0.00 AI shown",
		"0.00 Saund plays closeSound once at volume 1", "0.00 KluchOFF shown", "0.00 Door shown")]
	public void KeyQuest_OpensTheDoorWithExactlyOneKey(string scripts, string steps, params string[] lines) => Play(scripts, steps, lines);

	[Fact]
	public void ScreenOnOff_CyclesOnClicksAndDrawsTheCursorWhileHovered()
	{
		// mouse:100,200 sets Input.mousePosition to (100, 200, 0), and the expected y of 880
		// matches 1080 - 200. The cursor first appears at 0.06, the first frame after OnMouseEnter
		// at 0.05, and is gone at 0.11, the frame after OnMouseExit.
		Play("screen_on_off", "OnMouseDown OnMouseDown OnMouseDown OnMouseDown OnMouseDown mouse:100,200 wait:0.05 OnMouseEnter wait:0.05 OnMouseExit wait:0.05", new[]
		{
			"0.00 screen_on_off texture set to screen[2]", "0.00 screen_on_off texture set to screen[3]",
			"0.00 screen_on_off texture set to screen[0]", "0.00 screen_on_off stops none",
			"0.06 GUI draws myCursor at (100, 880, 48, 48)", "0.11 GUI stops drawing myCursor",
		});
		Assert.Equal(2, Host.Lines.Count(line => line == "0.00 screen_on_off texture set to screen[1]"));
		// Object.Named prints none for a null clip, which is why the audio lines read "plays
		// none".
		Assert.Equal(5, Host.Lines.Count(line => line == "0.00 screen_on_off plays none"));
		Assert.Single(Host.Lines, line => line.Contains("draws myCursor"));
	}

	[Fact]
	public void ScreenTriggerOn_ShowsTheScreenWhileSomethingIsInside() => Play("screen_trigger_on", "OnTriggerEnter:Enemy OnTriggerExit:Enemy", new[]
	{
		"0.00 screen_trigger_on texture set to screen[1]", "0.00 screen_trigger_on plays none",
		"0.00 screen_trigger_on texture set to screen[0]", "0.00 screen_trigger_on stops none",
	});

	[Fact]
	public void GlassLodSwitcher_ShowsTheGlassForThePlayersDistance()
	{
		Scene scene = Play("GlassLodSwitcher");
		string Shown(double distance)
		{
			// Place uses the object already named player, or makes one with a collider if none
			// exists. A single frame then lets the script react.
			scene.Step($"pos:player=0,0,{distance}");
			scene.Step("wait:0.01");
			return string.Join(",", new[] { "Glas1", "Glas2", "Glas3" }.Where(name => scene.Objects[name].active));
		}
		// Each distance is applied after the one before it, so the results depend on this order.
		Assert.Equal(new[] { "", "Glas1", "Glas2", "Glas3", "Glas3" }, new[] { 40, 20, 10, 3, 60 }.Select(distance => Shown(distance)));
		// With player hidden, the distance 20 that showed Glas1 above now leaves Glas3 shown.
		scene.Objects["player"].active = false;
		Assert.Equal("Glas3", Shown(20));
	}

	[Fact]
	public void CopyRotation_TakesTheSourcesRotationTurnedFurther()
	{
		// The rot: step runs after Start and turns sourceRotation 90° about y; addLocalRotation is
		// a Vector3 field set in Build. The expected value equals Euler(0,90,0) × Euler(0,0,90) =
		// (0, .707, 0, .707) × (0, 0, .707, .707), where every component works out to .707 × .707
		// = 0.5.
		Scene scene = Play("CopyRotation", "rot:sourceRotation=0,90,0", "addLocalRotation=0,0,90", "wait:0.01");
		Assert.Equal("(0.500, 0.500, 0.500, 0.500)", scene.Objects["CopyRotation"].transform.rotation.ToString());
	}

	[Fact]
	public void PerFrameRaycast_GivesThisFramesHitOrAnEmptyOne()
	{
		// The Wall's collider is a sphere of radius 0.5 around z 5. A ray from the origin along +z
		// enters it at 5 - 0.5 = 4.5, the expected distance. Raycast skips the script's own
		// collider because that sphere holds the origin.
		Scene scene = Play("PerFrameRaycast", "pos:Wall=0,0,5", "wait:0.01");
		// GetHitInfo is sent as a message, and Step returns the boxed RaycastHit it gave.
		var hit = (RaycastHit)scene.Step("GetHitInfo");
		Assert.Equal("Wall", hit.collider.name);
		Assert.Equal(4.5f, hit.distance, 3);
		// A turn of 90° about y makes forward (0,0,1) into +x, where nothing lies, so the next
		// frame's hit has no collider.
		scene.Step("rot:PerFrameRaycast=0,90,0");
		scene.Step("wait:0.01");
		Assert.Null(((RaycastHit)scene.Step("GetHitInfo")).collider);
	}

	[Fact]
	public void SimpleBullet_IsRemovedWhenItsLifetimeOrDistanceRunsOut()
	{
		Scene scene = Play("SimpleBullet", "wait:1");
		Saw("0.51 SimpleBullet destroyed");
		// The object is destroyed at 0.51 at z 5.1, which is 10 units per second over 51 frames.
		Assert.Equal(5.1f, scene.Objects["SimpleBullet"].transform.position.z, 3);
		// A second Play starts over from 0.00; dist is set in Build as a field step.
		Play("SimpleBullet", "dist=2.05", "wait:1");
		Saw("0.21 SimpleBullet destroyed");
	}

	[Fact]
	public void Sparks03_StopsEmittingAfterFourSeconds()
	{
		Play("Sparks03", "wait:5");
		// Emitters start on, and Switch prints only a change, so a single "off" is the only
		// emitter line allowed.
		Assert.Equal("4.00 Sparks03 emitter off", Assert.Single(Host.Lines, line => line.Contains("emitter")));
	}

	[Fact]
	public void DelayedActivator_ShowsBothObjectsInTurn() => Play("DelayedActivator", "wait:3", new[] { "2.00 thisObject1 shown", "2.40 thisObject2 shown" });

	[Theory]
	[InlineData("teleport", "(1.00, 2.00, 3.00)", "0.00 ss2 shown", "0.00 audioEnter plays pickSound")]
	[InlineData("teleport1", "(4.00, 5.00, 6.00)", "0.00 ss1 shown", "0.00 audioEnter plays pickSound")]
	[InlineData("Player", "(0.00, 0.00, 0.00)")]
	public void Teleport_SwapsAndMovesForItsTwoTags(string tag, string position, params string[] lines)
	{
		// target and target1 are placed after Start. The Player case expects no lines at all, so
		// the object stays at the origin.
		Scene scene = Play("Teleport", $"pos:target=1,2,3 pos:target1=4,5,6 OnTriggerEnter:{tag}", lines);
		Assert.Equal(lines.Length, Host.Lines.Count);
		Assert.Equal(position, scene.Objects["Teleport"].transform.position.ToString());
		// A teleport keeps the screen covered up to 0.49. For Player nothing fades, so the
		// direction keeps the -1 that Play set.
		Assert.Equal(lines.Length == 0 ? -1 : 1, FadeAt(scene, 0.49));
		Assert.Equal(-1, FadeAt(scene, 0.5));
	}

	[Fact]
	public void AlmaDead_PlaysTheDeathThenAsksForTheMenu()
	{
		Scene scene = Play("AlmaDead", "wait:14.9");
		Assert.Equal(-1, FadeInOut.fadeDir);
		// At 14.90 the fade is still -1; by 14.95 it has turned to 1.
		Assert.Equal(1, FadeAt(scene, 14.95));
		// Two more seconds reach 16.95, when MainMenu is asked for.
		scene.Step("wait:2");
		Saw("10.00 Alma animates DoorOpen", "11.95 Sound plays openSound once at volume 1", "16.95 level MainMenu asked for");
	}

	[Fact]
	public void DeadGame2_OpensTheDoorThenShowsLoadGame() => Play("DeadGame2", "wait:16", new[] { "10.00 dverca animates DoorOpen", "15.00 LoadGame shown" });

	[Theory]
	[InlineData("pref:Kniga=1", "25.40 Kniga shown", "30.40 level Intro6-1 asked for")]
	[InlineData("pref:Kniga=0", "25.90 Alma4 shown", "27.70 level endgamelos asked for")]
	public void ENDGAME_EndsByTheSavedBook(string kniga, params string[] lines)
	{
		Play("ENDGAME", kniga + " endgame wait:31", lines.Concat(new[]
		{
			"0.00 ENDGAME Collider off", "0.00 Camera2 Camera off", "0.00 JOY1 Collider off", "0.00 CAM shown", "0.00 TV1 shown",
			"19.50 Alma2 shown", "25.20 Alma2 hidden", "25.20 Alma3 shown",
		}).ToArray());
		// Only one line may mention a level, so the branch not taken must ask for none.
		Assert.Single(Host.Lines, line => line.Contains("level"));
	}

	[Fact]
	public void Alert_PlaysItsSoundOnStart() => Play("Alert", "", new[] { "0.00 audioEnter plays pickSound" });
}

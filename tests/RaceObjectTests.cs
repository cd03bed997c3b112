/*
 * Exercises the small scripts that run inside a race: enemy death and escape, lap counting, the
 * level label, timed effects, touch controls, follow cameras, spinners and sounds. Each test
 * builds its objects by hand and sends trigger or collision messages directly with SendMessage
 * instead of moving bodies. It then advances the engine by frames or by seconds of scaled time.
 * Positions and directions are compared with Near, within 0.01, because they come out of float
 * rotation maths.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RaceObjectTests : EngineTest
{
	/// <summary>
	/// Compares by distance, so rounding in the quaternion maths does not fail a test; the failure
	/// message prints both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + ", got " + actual);
	}

	[Fact]
	public void EnemyDiesOnceUnderAttackAndEscapingEndsTheRace()
	{
		// The enemy carries the components that the collision script is expected to switch off or
		// play on.
		GameObject enemy = new GameObject("Model_Sidekick", typeof(Animator), typeof(AudioSource), typeof(EnemyAI), typeof(NavMeshAgent));
		CollisionDetection detection = enemy.AddComponent<CollisionDetection>();
		detection.g_enemyDeathSound = new AudioClip();
		Collider player = Touching("Player");
		// The player is tagged Player and plays Attack2, and the test expects that contact to kill
		// the enemy.
		player.gameObject.AddComponent<Animation>().Play("Attack2");
		Engine.Frame();
		enemy.SendMessage("OnTriggerStay", player);
		Animator anim = enemy.GetComponent<Animator>();
		// On death the animator shows IDleDie without IDleRun, the AI, agent and detection are all
		// disabled, and the mission is complete.
		Assert.True(anim.GetBool("IDleDie") && !anim.GetBool("IDleRun"));
		Assert.False(enemy.GetComponent<EnemyAI>().enabled || enemy.GetComponent<NavMeshAgent>().enabled || detection.enabled);
		Assert.True(GuiController.missionComplete);
		// A second contact after death must not play the sound again, so only one clip is expected
		// after 0.3 s.
		enemy.SendMessage("OnTriggerStay", player);
		Engine.Run(0.3f);
		Assert.Equal(new[] { detection.g_enemyDeathSound }, enemy.GetComponent<AudioSource>().played);
		// An enemy that reaches Destination ends the race as escaped and is destroyed by the next
		// frame. A destroyed object compares equal to null.
		GameObject runner = new GameObject("Enemy", typeof(Animator), typeof(CollisionDetection));
		runner.SendMessage("OnTriggerStay", Touching("Destination"));
		Engine.Frame();
		Assert.True(GuiController.gameOver);
		Assert.Equal("Enemy escaped !", GuiController.strGameOverReason);
		Assert.True(runner == null);
	}

	[Fact]
	public void LapsCountOnlyWhileTheRaceRuns()
	{
		GameObject line = new GameObject("Finish", typeof(detect_collision));
		// The flags and the lap count are statics, so they are cleared first.
		GuiController.gameOver = GuiController.missionComplete = false;
		LapSystem.Lnum = 0;
		line.SendMessage("OnTriggerEnter", Touching("dummyplayer"));
		line.SendMessage("OnTriggerEnter", Touching("Untagged"));
		// gameOver is set before the Player crossing; after all three crossings, Lnum is expected
		// at 1.
		GuiController.gameOver = true;
		line.SendMessage("OnTriggerEnter", Touching("Player"));
		Assert.Equal(1, LapSystem.Lnum);
	}

	[Fact]
	public void LevelNameFollowsTheModeAndTheLastMatchWins()
	{
		// Each row is mode, scene and expected label. Row 4 shares row 3's HurdleGamePlay scene
		// but expects Bet Mode, not Hurdle Race.
		string[,] cases = { { "TigerDog", "Menu", "Quick Race" }, { "Tournament", "Menu", "Tournament" },
			{ "QuickRace", "HurdleGamePlay", "Hurdle Race" }, { "BetMode", "HurdleGamePlay", "Bet Mode" } };
		for (int i = 0; i < cases.GetLength(0); i++)
		{
			LevelSelection_Scriptupdate.modeSelection = cases[i, 0];
			// Each row loads its scene and builds a fresh label; labels from earlier rows stay in
			// the scene but are not read.
			Engine.Load(1, cases[i, 1]);
			UnityEngine.UI.Text label = Make<UnityEngine.UI.Text>("LevelName");
			label.gameObject.AddComponent<showLevelName>();
			Engine.Frame();
			Assert.Equal(cases[i, 2], label.text);
		}
	}

	[Fact]
	public void StarShowsTheCubeForTwoSecondsAfterACollision()
	{
		// The cube is assigned before the first frame, which is expected to hide it; a collision
		// then shows it for two seconds.
		star star = Make<star>("Star");
		star.cube = new GameObject("Cube");
		Engine.Frame();
		Assert.False(star.cube.activeSelf);
		star.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.True(star.cube.activeSelf);
		Engine.Run(2);
		Assert.False(star.cube.activeSelf);
	}

	[Fact]
	public void TimedObjectDestructorDestroysTheObjectAfterTimeOutKeepingDetachedChildren()
	{
		GameObject blast = new GameObject("Blast");
		GameObject smoke = new GameObject("Smoke");
		smoke.transform.parent = blast.transform;
		// The component is added while inactive so that timeOut and detachChildren are set before
		// activation. With a timeOut of 0.5 s, the object survives 0.48 s and is gone one frame
		// later.
		blast.SetActive(false);
		TimedObjectDestructor destructor = blast.AddComponent<TimedObjectDestructor>();
		destructor.timeOut = 0.5f;
		destructor.detachChildren = true;
		blast.SetActive(true);
		Engine.Run(0.48f);
		Assert.True(blast != null);
		Engine.Frame();
		Assert.True(blast == null);
		// The detached child outlives the destroyed object and is left with no parent.
		Assert.True(smoke != null && smoke.transform.parent == null);
	}

	[Fact]
	public void AccelerateButtonShowsPressedWhileTouchedAndHidesWhenOff()
	{
		// The expected textures follow whether the touch is inside the 100×100 inset at the
		// origin. A touch beginning at (50, 50), inside, shows pressed texture 1; an Ended touch
		// at (500, 500), outside, restores texture 0.
		GUITexture button = Make<GUITexture>("AccelerateButton");
		button.pixelInset = new Rect(0, 0, 100, 100);
		Acceleration accel = Make<Acceleration>("Controls");
		accel.btn_GUITexture = button;
		accel.btn_Textures = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		Engine.SetTouches(new Touch { position = new Vector2(50, 50), phase = TouchPhase.Began });
		Engine.Frame();
		Assert.Same(accel.btn_Textures[1], button.texture);
		Engine.SetTouches(new Touch { position = new Vector2(500, 500), phase = TouchPhase.Ended });
		Engine.Frame();
		Assert.Same(accel.btn_Textures[0], button.texture);
		// Clearing the static accel_bool is expected to hide the button's object on the next
		// frame.
		Acceleration.accel_bool = false;
		Engine.Frame();
		Assert.False(button.gameObject.activeSelf);
	}

	[Fact]
	public void SmoothFollowGoesBehindTheChosenDogAndLooksAtIt()
	{
		// Dog1 sits at (100, 0, 0). Dog2 is at the origin, turned 90° about y, so its forward is
		// +x.
		Transform[] dogs = { new GameObject("Dog1").transform, new GameObject("Dog2").transform };
		dogs[0].position = new Vector3(100, 0, 0);
		dogs[1].eulerAngles = new Vector3(0, 90, 0);
		// With GO1 and GO2 both set, the expected pose follows Dog2: 10 behind and 5 above it is
		// (−10, 5, 0). From there, the forward (10, −2.5, 0) points at (0, 2.5, 0), 2.5 above the
		// dog.
		PlayerPrefs.SetInt("GO1", 1);
		PlayerPrefs.SetInt("GO2", 1);
		GameObject cam = new GameObject("Camera");
		// The camera is inactive while Dogs is assigned, so the array is in place before it
		// starts; 10 s lets the smoothing settle.
		cam.SetActive(false);
		cam.AddComponent<SmoothFollow>().Dogs = dogs;
		cam.SetActive(true);
		Engine.Run(10);
		Near(new Vector3(-10, 5, 0), cam.transform.position);
		Near(new Vector3(10, -2.5f, 0).normalized, cam.transform.forward);
	}

	[Fact]
	public void SmoothFollow1WaitsForAPlayerThenFollowsIt()
	{
		// With no Player-tagged object, the camera stays at the origin. Once one appears at (0, 0,
		// 20) facing +z, 10 s bring the camera to (0, 5, 10), 10 behind and 5 above.
		SmoothFollow1 follow = Make<SmoothFollow1>("Camera");
		Engine.Frame();
		Assert.Equal(Vector3.zero, follow.transform.position);
		GameObject player = new GameObject("Dog");
		player.tag = "Player";
		player.transform.position = new Vector3(0, 0, 20);
		Engine.Run(10);
		Near(new Vector3(0, 5, 10), follow.transform.position);
	}

	[Fact]
	public void TestingMovesWithTheStickAndAimsWithTheOther()
	{
		// The two joysticks have separate insets at x 0 and x 200, each 100 wide, so each touch
		// lands on one pad.
		Joystick move = Make<Joystick>("Move"), aim = Make<Joystick>("Aim");
		move.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		aim.GetComponent<GUITexture>().pixelInset = new Rect(200, 0, 100, 100);
		testing bot = Make<testing>("Player");
		bot.moveJoystick = move;
		bot.rotateJoystick = aim;
		bot.cameraTransform = new GameObject("Camera").transform;
		bot.botTransform = new GameObject("Bot").transform;
		bot.targetTrans = new GameObject("Target").transform;
		bot.newTransform = new GameObject("Head").transform;
		// The move touch (90, 65) is 40 and 15 pixels off the move pad's centre (50, 50). Those
		// are 0.8 and 0.3 of its 50-pixel half-size, which matches the expected heading (0.8, 0,
		// 0.3) before normalising.
		Engine.SetTouches(new Touch { position = new Vector2(90, 65), phase = TouchPhase.Moved },
			new Touch { position = new Vector2(275, 50), phase = TouchPhase.Moved });
		Engine.Frame();
		Vector3 heading = new Vector3(0.8f, 0, 0.3f).normalized;
		// One frame moves the body for step seconds at 6 × 0.8 along the heading, plus gravity.
		// The bot turns to the heading, and the target and head are expected at and toward (75,
		// 1.3, 0).
		Near((heading * (6 * 0.8f) + Physics.gravity) * Engine.step, bot.transform.position);
		Near(heading, bot.botTransform.forward);
		Near(new Vector3(75, 1.3f, 0), bot.targetTrans.position);
		Near(new Vector3(75, 1.3f, 0).normalized, bot.newTransform.forward);
	}

	[Fact]
	public void TurnersSpinAboutUp()
	{
		// Half a second gives a yaw of 50 for the weapon and 6 for the witch and the turner, so
		// 100 and 12 degrees a second, checked to one decimal place. The witch keeps its 30°
		// pitch.
		Weapon_Rotation weapon = Make<Weapon_Rotation>("Weapon");
		NightWitch witch = Make<NightWitch>("Witch");
		SimpleTurn turn = Make<SimpleTurn>("Turn");
		witch.transform.eulerAngles = new Vector3(30, 0, 0);
		Engine.Run(0.5f);
		Assert.Equal(50, weapon.transform.eulerAngles.y, 1);
		Near(new Vector3(30, 6, 0), witch.transform.eulerAngles);
		Assert.Equal(6, turn.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void BackgroundSoundsPlayAtOnceAndEveryTwoSeconds()
	{
		// There are four clips. One or two play on the first frame and one or two more within 2 s,
		// all drawn from the array.
		bgSoundController sound = Make<bgSoundController>("Sounds");
		AudioSource source = sound.gameObject.AddComponent<AudioSource>();
		sound.sounds = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		Engine.Frame();
		int first = source.played.Count;
		Assert.InRange(first, 1, 2);
		Engine.Run(2);
		Assert.InRange(source.played.Count, first + 1, first + 2);
		Assert.All(source.played, clip => Assert.Contains(clip, sound.sounds));
	}

	[Fact]
	public void SmallScriptsPlayTheirClipsHideTheCameraClearFlagsAndLog()
	{
		// CatWalking and attackdog are expected to play run and jump. on_initail_cam, added while
		// inactive so dog_main_cam is set first, hides the main camera, and playerprefsdelete
		// clears GO3.
		Animation cat = Make<Animation>("Cat");
		cat.gameObject.AddComponent<CatWalking>();
		Animation dog = Make<Animation>("Dog");
		dog.gameObject.AddComponent<new_attack>().attackdog();
		GameObject cam = new GameObject("MainCamera"), intro = new GameObject("IntroCamera");
		intro.SetActive(false);
		intro.AddComponent<on_initail_cam>().dog_main_cam = cam;
		intro.SetActive(true);
		PlayerPrefs.SetInt("GO3", 1);
		Make<playerprefsdelete>("Prefs");
		// Console output is captured only around the trigger, so the log holds TriggerEnter's
		// line, and the console is restored before the asserts.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Make<TriggerEnter>("Gate").gameObject.SendMessage("OnTriggerEnter", Touching("Player"));
		Console.SetOut(console);
		Engine.Frame();
		Assert.True(cat.IsPlaying("run") && dog.IsPlaying("jump"));
		Assert.False(cam.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("GO3"));
		Assert.Contains("is Trigger eneter", log.ToString());
	}
}

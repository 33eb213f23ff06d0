/*
 * Drives in-level components that react to signals, triggers and touches: tutorial windows and
 * skipping, signal chains with delays, trigger zones, trick ramps, teleports, cutscenes, the
 * helicopter and random traps. Each test builds its objects in the PlayLevel setup callback and
 * fires them with Touches.Enter, taps, presses or a direct SendMessage("OnSignal"). It then
 * advances Frames to check timed effects on both sides of their delay. Node and Heli are shared
 * builders for path points and a tagged helicopter.
 */
using UnityEngine;
using Xunit;

public class SignalTests : GameTest
{
	[Fact]
	public void Tutorial()
	{
		// Filled by the setup callback and read after PlayLevel returns.
		MessageWindow window = null;
		GameObject tutorials = null;
		Player player = PlayLevel(() =>
		{
			window = Scenes.Button("Window", null).AddComponent<MessageWindow>();
			window.gameObject.AddComponent<UIPanel>();
			window.TextBox = Scenes.Add<UILabel>("Text", window.gameObject);
			window.Image = Scenes.Add<UISprite>("Picture", window.gameObject);
			// The second message has no SpriteName; after advancing, the image keeps the "jump"
			// sprite from the first.
			window.Messages = new[] { new TextMessage { Message = "Tap jump", SpriteName = "jump" }, new TextMessage { Message = "Hold roll" } };
			tutorials = Scenes.Object("Tutorials");
			Scenes.Object("StopInput", tutorials).AddComponent<ActivateInputOnSignal>();
			SkipTutorialButton skip = Scenes.Button("Skip", null).AddComponent<SkipTutorialButton>();
			skip.NewPosition = Scenes.Object("AfterTutorial").transform;
			skip.NewPosition.position = new Vector3(200, 0, 0);
			skip.Tutorials = tutorials;
			skip.FirstWindow = window.gameObject;
			skip.Buttons = new MobileButtonBase[] { Find<RollButton>("RollButton"), Find<JumpButton>("JumpButton") };
			BlinkButton blink = GameObject.Find("JumpButton").AddComponent<BlinkButton>();
			blink.Target = Scenes.Clips(GameObject.Find("JumpButton"), "ButtonBlink");
		}, false);
		Assert.Equal("Tap jump", window.TextBox.text);
		Assert.Equal("jump", window.Image.spriteName);
		Touches.Tap(window.gameObject);
		Assert.Equal("Hold roll", window.TextBox.text);
		Assert.Equal("jump", window.Image.spriteName);
		// Pausing disables the window's UIPanel. Resuming before the next tap lets that tap close
		// the window after its last message.
		Managers.Level.ChangeState(LevelState.Paused);
		Assert.False(window.GetComponent<UIPanel>().enabled);
		Managers.Level.ChangeState(LevelState.Resumed);
		Touches.Tap(window.gameObject);
		Assert.False(window.gameObject.activeSelf);

		GameObject jump = GameObject.Find("JumpButton");
		// Blink starts ButtonBlink, and StopInput's OnSignal disables the jump and bullet
		// colliders. A Touches.Press on the disabled button leaves the blink running, while an
		// OnPress message sent straight to the object stops it.
		jump.SendMessage("Blink");
		Assert.True(jump.animation.IsPlaying("ButtonBlink"));
		GameObject.Find("StopInput").SendMessage("OnSignal");
		Assert.False(jump.GetComponent<Collider>().enabled);
		Assert.False(Find<Collider>("BulletButton").enabled);
		Touches.Press(jump, true);
		Assert.True(jump.animation.IsPlaying("ButtonBlink"));
		jump.SendMessage("OnPress", true);
		Assert.False(jump.animation.IsPlaying("ButtonBlink"));

		// Skip moves the player and camera to AfterTutorial at (200, 0, 0), sets springness to
		// (0.1, 0.4) and hides Tutorials. It re-enables only the listed Roll and Jump buttons, so
		// BulletButton stays off. One Frame later the camera is back at z = -10.
		Touches.Tap(GameObject.Find("Skip"));
		Assert.Equal(new Vector3(200, 0, 0), player.transform.position);
		Assert.Equal(new Vector3(200, 0, 0), Camera.mainCamera.transform.position);
		Assert.Equal(new Vector2(0.1f, 0.4f), Camera.mainCamera.GetComponent<FollowCamera>().Springness);
		Assert.False(tutorials.activeSelf);
		Assert.True(jump.GetComponent<Collider>().enabled);
		Assert.True(Find<Collider>("RollButton").enabled);
		Assert.False(Find<Collider>("BulletButton").enabled);
		Host.Step(Frame);
		Assert.Equal(-10f, Camera.mainCamera.transform.position.z);
	}

	[Fact]
	public void SignalChains()
	{
		GameObject door = null;
		PlayLevel(() =>
		{
			door = Scenes.Hidden("Door");
			GameObject lever = Scenes.Button("Lever", null);
			lever.AddComponent<SendSignalOnTouch>();
			ActivateOnSignal open = lever.AddComponent<ActivateOnSignal>();
			open.Objects = new[] { door };
			// These components share the lever object, and one tap raises DoorOpened to 1 and
			// SignalCounter to 1. So with an empty Targets array the OnSignalSent message still
			// reaches the lever itself.
			open.Delay = 1;
			lever.AddComponent<ChangeStatistic>().StatName = "DoorOpened";
			SendMessageOnSignal message = lever.AddComponent<SendMessageOnSignal>();
			message.Targets = new GameObject[0];
			message.Message = "OnSignalSent";
			lever.AddComponent<SignalCounter>();
		});
		Touches.Tap(GameObject.Find("Lever"));
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("DoorOpened"));
		Assert.Equal(1, Find<SignalCounter>("Lever").Count);
		// With Delay 1 the door is still hidden at 0.9 s and active by 1.1 s.
		Frames(0.9f);
		Assert.False(door.activeSelf);
		Frames(0.2f);
		Assert.True(door.activeSelf);
	}

	[Fact]
	public void SignalComponents()
	{
		PlayLevel(() =>
		{
			// SendSignalOnStart fires at level start. By the time PlayLevel returns, swing is
			// playing, the counter is 1 and the player is in the cutscene state.
			GameObject start = Scenes.Object("Intro");
			start.AddComponent<SendSignalOnStart>();
			SendMessageOnSignal message = start.AddComponent<SendMessageOnSignal>();
			message.Targets = new GameObject[0];
			message.Message = "OnSignalSent";
			start.AddComponent<SignalCounter>();
			Scenes.Clips(start, "swing");
			AnimateOnSignal swing = start.AddComponent<AnimateOnSignal>();
			swing.AnimationName = "swing";
			swing.Wrap = WrapMode.Loop;
			start.AddComponent<PlayerSetState>().State = PlayerState.Cutscene;

			GameObject zone = Scenes.Object("Zone");
			zone.AddComponent<SendSignalTrigger>();
			zone.AddComponent<ShowParticles>().Particles = Scenes.Particles("Sparkles");
			ChangeCameraSpringness spring = zone.AddComponent<ChangeCameraSpringness>();
			spring.Springness = new Vector2(0.5f, 0.5f);
			// Springness is (0.5, 0.5) right after the player enters and back to (0.1, 0.45) by
			// 1.1 s, past Seconds = 1.
			spring.Seconds = 1;
			ChangeStatistic stat = zone.AddComponent<ChangeStatistic>();
			stat.StatName = "Zones";
			stat.Temp = true;
			stat.IsTrigger = true;

			GameObject hammer = Scenes.Object("Hammer");
			Scenes.Clips(hammer, "smash");
			hammer.AddComponent<AnimateOnTrigger>().AnimationName = "smash";
			ActivateOnSignal toggle = Scenes.Object("Toggle").AddComponent<ActivateOnSignal>();
			// With Toggle set, each OnSignal flips the hammer between inactive and active.
			toggle.Toggle = true;
			toggle.Objects = new[] { hammer };

			ScreenShakerTrigger shaker = Scenes.Add<ScreenShakerTrigger>("Quake");
			// With a 0.5 s delay, by 0.6 s the BGS source holds QuakeSound, the camera has an
			// iTween, Rocks is shown and the Quake object has been removed.
			shaker.Delay = 0.5f;
			shaker.ActivateTarget = Scenes.Hidden("Rocks");
			// At zero jumps the label reads ": 0000".
			Scenes.Add<UILabel>("JumpsLabel").gameObject.AddComponent<GuiStatsLabel>().Stats = "Jumps";
		}, false);
		Player player = Managers.Cache.Player;
		Assert.True(GameObject.Find("Intro").animation.IsPlaying("swing"));
		Assert.Equal(1, Find<SignalCounter>("Intro").Count);
		Assert.True(player.SM.InState(PlayerCutsceneState.Instance));
		Assert.Equal(": 0000", Find<UILabel>("JumpsLabel").text);

		GameObject zone = GameObject.Find("Zone");
		// The CheckPoint collider raises Zones to 1 but spawns no sparkles. After two player
		// entries Zones reads 2 and a Sparkles clone exists.
		Touches.Enter(zone, Find<Collider>("CheckPoint"));
		Assert.Equal(1, DataManager.SavedData.Statistics.GetTempStat("Zones"));
		Assert.Null(GameObject.Find("Sparkles(Clone)"));
		Touches.Enter(zone, player);
		Touches.Enter(zone, player);
		Assert.Equal(2, DataManager.SavedData.Statistics.GetTempStat("Zones"));
		Assert.NotNull(GameObject.Find("Sparkles(Clone)"));
		FollowCamera cam = Camera.mainCamera.GetComponent<FollowCamera>();
		Assert.Equal(new Vector2(0.5f, 0.5f), cam.Springness);
		Frames(1.1f);
		Assert.Equal(new Vector2(0.1f, 0.45f), cam.Springness);

		GameObject hammer = GameObject.Find("Hammer");
		Touches.Enter(hammer, player);
		Assert.True(hammer.animation.IsPlaying("smash"));
		GameObject.Find("Toggle").SendMessage("OnSignal");
		Assert.False(hammer.activeSelf);
		GameObject.Find("Toggle").SendMessage("OnSignal");
		Assert.True(hammer.activeSelf);

		Touches.Enter(GameObject.Find("Quake"), player);
		Frames(0.6f);
		Assert.Equal("QuakeSound", GameObject.Find("BGS").GetComponent<AudioSource>().clip.name);
		Assert.NotNull(Camera.mainCamera.GetComponent<iTween>());
		Assert.NotNull(GameObject.Find("Rocks"));
		Assert.Null(GameObject.Find("Quake"));
	}

	[Fact]
	public void Tricks()
	{
		PlayLevel(() =>
		{
			GameObject ramp = Scenes.Object("Ramp");
			ramp.AddComponent<Collider>().isTrigger = true;
			// The ramp's path runs through (10, 3), (14, 5) and (18, 0). On entry the player is in
			// the trick state, invulnerable, with the ball renderer on and the rolling clip at
			// speed 2.
			ramp.AddComponent<SendTrickSignal>().Particles = Scenes.Particles("TrickStars");
			TrickPath path = ramp.AddComponent<TrickPath>();
			path.Length = 1;
			path.PathNodes = new[] { Node(10, 3), Node(14, 5), Node(18, 0) };
			TrickAnimation flip = ramp.AddComponent<TrickAnimation>();
			flip.animationClip = new AnimationClip("rolling");
			flip.animationSpeed = 2;
		});
		Player player = Managers.Cache.Player;
		Touches.Enter(GameObject.Find("Ramp"), player);
		Host.Step(Frame);
		Assert.True(player.SM.InState(PlayerTrickState.Instance));
		Assert.True(player.IsInvulnerable);
		Assert.True(player.Effects.BallRenderer[0].enabled);
		Assert.Equal(2f, player.CachedAnimation["rolling"].speed);
		Assert.NotNull(GameObject.Find("TrickStars(Clone)"));
		Frames(0.5f);
		// Half a second in, the player is mid-path (x between 11 and 17, y above 2), and
		// PlayerDead leaves it alive while IsInvulnerable is true. By 1.1 s the trick has ended
		// near the last node and TricksPerformed is still 0.
		Assert.InRange(player.transform.position.x, 11, 17);
		Assert.True(player.transform.position.y > 2);
		player.PlayerDead("Spikes");
		Assert.True(player.IsAlive);
		Frames(0.6f);
		Assert.False(player.SM.InState(PlayerTrickState.Instance));
		Assert.False(player.IsInvulnerable);
		Assert.False(player.Effects.BallRenderer[0].enabled);
		Assert.InRange(player.transform.position.x, 17.9f, 20);
		Assert.Equal(0, DataManager.SavedData.Statistics.GetStat("TricksPerformed"));
	}

	[Fact]
	public void TricksOnButtonsAndMissedTricks()
	{
		PlayLevel(() =>
		{
			foreach (string name in new[] { "FlipRamp", "MissedRamp" })
			{
				GameObject ramp = Scenes.Object(name);
				// With TriggeredBy.Flip, entering alone does not start the trick within 0.2 s.
				// Pressing Jump while inside starts it and counts it in both TricksPerformed and
				// the temp Tricks stat.
				ramp.AddComponent<SendTrickSignal>().Trigger = TriggeredBy.Flip;
				TrickPath path = ramp.AddComponent<TrickPath>();
				path.PathNodes = new[] { Node(10, 3), Node(20, 0) };
			}
		});
		Player player = Managers.Cache.Player;
		Touches.Enter(GameObject.Find("FlipRamp"), player);
		Frames(0.2f);
		Assert.False(player.SM.InState(PlayerTrickState.Instance));
		Touches.Press(GameObject.Find("JumpButton"), true);
		Host.Step(Frame);
		Assert.True(player.SM.InState(PlayerTrickState.Instance));
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("TricksPerformed"));
		Assert.Equal(1, DataManager.SavedData.Statistics.GetTempStat("Tricks"));
		Touches.Press(GameObject.Find("JumpButton"), false);

		GameObject missed = GameObject.Find("MissedRamp");
		Touches.Enter(missed, player);
		// A non-player collider leaving the ramp changes nothing. The player leaving without a
		// flip falls, has its iTween disabled and adds one to TricksFailed.
		missed.SendMessage("OnTriggerExit", Find<Collider>("CheckPoint"));
		Assert.False(player.SM.InState(PlayerFallingState.Instance));
		missed.SendMessage("OnTriggerExit", player.collider);
		Assert.True(player.SM.InState(PlayerFallingState.Instance));
		Assert.False(player.GetComponent<iTween>().enabled);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("TricksFailed"));
	}

	/// <summary>
	/// Creates an object named "Node" at (x, y, 0) to serve as a TrickPath point; all nodes share
	/// that name.
	/// </summary>
	static Transform Node(float x, float y)
	{
		Transform node = Scenes.Object("Node").transform;
		node.position = new Vector3(x, y, 0);
		return node;
	}

	[Fact]
	public void Teleport()
	{
		PlayLevel(() =>
		{
			Teleport gate = Scenes.Add<Teleport>("Teleport");
			Scenes.Clips(gate.gameObject, "open");
			gate.gameObject.AddComponent<AudioSource>();
			gate.ExitTeleport = Scenes.Clips(Scenes.Object("TeleportExit"), "open").transform;
			gate.ExitTeleport.position = new Vector3(50, 5, 0);
			gate.PlayerPosition = Scenes.Object("Inside", gate.gameObject).transform;
			gate.PlayerPosition.position = new Vector3(12, 0, 0);
			gate.StartParticles = Scenes.Particles("TeleportParticles");
			gate.TeleportSound = new AudioClip("teleport");
			gate.DisableAfterUse = true;
		});
		Player player = Managers.Cache.Player;
		Teleport teleport = Find<Teleport>("Teleport");
		// Entry starts a cutscene, snaps the player to (12, 0, 0) and plays "teleport". The sound
		// is playing by 1.6 s, and by 3.6 s the player and camera are at the exit at x = 50. A
		// second later the player is falling, the cutscene and particles are gone, and
		// DisableAfterUse has left IsActive false.
		Touches.Enter(teleport.gameObject, player);
		Assert.True(Managers.Level.IsCutscene);
		Assert.True(player.SM.InState(PlayerCutsceneState.Instance));
		Assert.True(player.CachedAnimation.IsPlaying("teleport"));
		Assert.Equal(new Vector3(12, 0, 0), player.transform.position);
		Assert.NotNull(GameObject.Find("TeleportParticles(Clone)"));
		Frames(1.6f);
		Assert.True(teleport.audio.isPlaying);
		Frames(2);
		Assert.Equal(new Vector3(50, 5, 0), player.transform.position);
		Assert.Equal(50f, Camera.mainCamera.transform.position.x, 0);
		Assert.Equal(-10f, Camera.mainCamera.transform.position.z);
		Frames(1);
		Assert.True(player.SM.InState(PlayerFallingState.Instance));
		Assert.False(Managers.Level.IsCutscene);
		Assert.Null(GameObject.Find("TeleportParticles(Clone)"));
		Assert.False(teleport.IsActive);
	}

	[Fact]
	public void Cutscenes()
	{
		CutsceneController controller = null;
		PlayLevel(() =>
		{
			Heli();
			CElicopter_s10 scene = Scenes.Button("Rescue", null).AddComponent<CElicopter_s10>();
			scene.Data = new InteractiveItemArgs { Message = "" };
			scene.Item = Scenes.Clips(Scenes.Object("Hatch"), "open").gameObject;
			scene.CameraTarget = Scenes.Object("Roof").transform;
			controller = Scenes.Object("Director").AddComponent<CutsceneController>();
			controller.BlackScreen = Scenes.Fader("BlackScreen", null);
			// Fader events are sent to the controller's own object.
			controller.BlackScreen.eventReceiver = controller.gameObject;
			controller.ActivableObjects = new[] { Scenes.Hidden("Ladder") };
		});
		Player player = Managers.Cache.Player;
		// Pressing Rescue starts a cutscene and takes control from the helicopter. By 1.6 s the
		// camera follows Roof with springness (1, 1), and by 5.1 s the hatch plays "open". By 10.1
		// s the player is idle with the camera back on it, and by 11.1 s the cutscene is over and
		// the player runs.
		Touches.Press(GameObject.Find("Rescue"), true);
		Assert.True(Managers.Level.IsCutscene);
		Assert.False(Managers.Cache.Elicopter.IsControllable);
		FollowCamera cam = Camera.mainCamera.GetComponent<FollowCamera>();
		Frames(1.6f);
		Assert.Equal("Roof", cam.Target.name);
		Assert.Equal(new Vector2(1, 1), cam.Springness);
		Frames(3.5f);
		Assert.True(GameObject.Find("Hatch").animation.IsPlaying("open"));
		Frames(5);
		Assert.True(player.SM.InState(PlayerIdleState.Instance));
		Assert.Same(player.transform, cam.Target);
		Frames(1);
		Assert.False(Managers.Level.IsCutscene);
		Assert.True(player.SM.InState(PlayerRunningState.Instance));

		Transform view = Camera.mainCamera.transform;
		// A 0.5 s shake tilts the camera's forward axis at 0.2 s; by 0.6 s the angle is zero to
		// two decimal places.
		controller.ShakeScreen(0.5f);
		Frames(0.2f);
		Assert.True(Vector3.Angle(new Vector3(0, 0, 1), view.rotation * new Vector3(0, 0, 1)) > 0.01f);
		Frames(0.4f);
		Assert.Equal(0f, Vector3.Angle(new Vector3(0, 0, 1), view.rotation * new Vector3(0, 0, 1)), 2);

		controller.ActivateObject(0);
		Assert.NotNull(GameObject.Find("Ladder"));
		controller.FadeFromCamera(0.5f);
		Frames(0.6f);
		Assert.False(controller.BlackScreen.gameObject.activeSelf);
		// LoadLevel is called before "02" is registered. The load still lands on "02" by 1.1 s,
		// and "02" also becomes the current level.
		controller.LoadLevel("02");
		Host.RegisterLevel("02", () => { });
		Frames(1.1f);
		Assert.Equal("02", Application.loadedLevelName);
		Assert.Equal("02", DataManager.SavedData.Progress.CurrentLevel.Name);
	}

	[Fact]
	public void CutsceneHelpers()
	{
		Host.RegisterLevel("03", () => { });
		PlayLevel(() =>
		{
			// CFalling and CPanoramic act at level start, giving a cutscene with springness (1,
			// 0.1). Falling stops after 1 s with the player idle. By 2.1 s springness is back to
			// (0.1, 0.45) and the cutscene has ended.
			CFalling falling = Scenes.Add<CFalling>("Fall");
			falling.StopAfterSeconds = 1;
			Scenes.Add<CPanoramic>("Panorama").StopAfterSeconds = 2;
			LoadLevelOnTrigger exit = Scenes.Add<LoadLevelOnTrigger>("Exit");
			exit.LevelName = "03";
			exit.Delay = 1;
		}, false);
		Player player = Managers.Cache.Player;
		FollowCamera cam = Camera.mainCamera.GetComponent<FollowCamera>();
		Assert.True(Managers.Level.IsCutscene);
		Assert.Equal(new Vector2(1, 0.1f), cam.Springness);
		Frames(1.1f);
		Assert.True(player.SM.InState(PlayerIdleState.Instance));
		Frames(1);
		Assert.Equal(new Vector2(0.1f, 0.45f), cam.Springness);
		Assert.False(Managers.Level.IsCutscene);

		// Entering Exit disables the follow camera at once and loads "03" after its 1 s Delay.
		Touches.Enter(GameObject.Find("Exit"), player);
		Assert.False(cam.enabled);
		Frames(1.1f);
		Assert.Equal("03", Application.loadedLevelName);
		Assert.Equal("03", DataManager.SavedData.Progress.CurrentLevel.Name);
	}

	/// <summary>
	/// Builds a helicopter tagged "Elicopter" at height 10 with a child body renderer. Cutscenes
	/// and HelicopterFlight read it back through Managers.Cache.Elicopter.
	/// </summary>
	static Elicopter Heli()
	{
		GameObject heli = Scenes.Object("Elicopter");
		heli.tag = "Elicopter";
		heli.transform.position = new Vector3(0, 10, 0);
		Scenes.Add<SkinnedMeshRenderer>("HeliBody", heli);
		return heli.AddComponent<Elicopter>();
	}

	[Fact]
	public void HelicopterFlight()
	{
		PlayLevel(() => Heli());
		Elicopter heli = Managers.Cache.Elicopter;
		// With no input the helicopter moves right and holds height 10 (x between 4 and 5.5 after
		// 1 s). Holding Jump climbs above 10.5 within 0.5 s, and holding Roll drops below 10
		// within 2 s.
		Frames(1);
		Assert.InRange(heli.transform.position.x, 4, 5.5f);
		Assert.Equal(10f, heli.transform.position.y);
		Touches.Press(GameObject.Find("JumpButton"), true);
		Frames(0.5f);
		Assert.True(heli.transform.position.y > 10.5f);
		Touches.Press(GameObject.Find("JumpButton"), false);
		Touches.Press(GameObject.Find("RollButton"), true);
		Frames(2);
		Assert.True(heli.transform.position.y < 10);

		// The first death removes control, hides the body, fails the level and counts one death. A
		// second call adds no death, and by 1.3 s a different helicopter instance is cached.
		heli.PlayerDead("Blades");
		Assert.False(heli.IsControllable);
		Assert.False(Find<SkinnedMeshRenderer>("HeliBody").enabled);
		Assert.Equal(LevelState.Failed, Managers.Level.CurrentState);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("Deaths"));
		heli.PlayerDead("Blades");
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("Deaths"));
		Frames(1.3f);
		Assert.NotSame(heli, Managers.Cache.Elicopter);
	}

	[Fact]
	public void RandomTraps()
	{
		DataManager.SavedData.Options.RandomizeTraps = true;
		GameObject saw = null, blade = null, press = null;
		// Rebuilt on every PlayLevel, so saw, blade and press always refer to the latest level's
		// objects.
		System.Action traps = () =>
		{
			TrapsManager manager = Scenes.Add<TrapsManager>("Traps");
			saw = Scenes.Object("Saw");
			blade = Scenes.Hidden("Blade");
			press = Scenes.Hidden("Press");
			var spot = new TrapsHotSpot { hasDefaultTrap = true };
			spot.Traps.AddRange(new[] { saw, blade, press });
			manager.HotSpots = new[] { spot };
		};
		// Each of five randomized loads leaves exactly one of the three traps active.
		for (int i = 0; i < 5; i++)
		{
			PlayLevel(traps);
			Assert.Equal(1, (saw.activeSelf ? 1 : 0) + (blade.activeSelf ? 1 : 0) + (press.activeSelf ? 1 : 0));
		}
		// With randomizing off, the Traps object is removed and the saw, the first listed trap,
		// stays the only active one.
		DataManager.SavedData.Options.RandomizeTraps = false;
		PlayLevel(traps);
		Assert.Null(GameObject.Find("Traps"));
		Assert.True(saw.activeSelf);
		Assert.False(blade.activeSelf || press.activeSelf);
	}
}

/*
 * Plays level 01 through PlayLevel and checks the run. The cases are player states driven by the
 * jump and roll buttons, bonus-driven speeds and a death on acid, slow motion and its charges,
 * items and score, sounds, floating texts and the LightSpawner pool, checkpoints and respawn,
 * completion with its saved progress, and pausing. Most tests advance time at the 1/30 step from
 * GameTest and read state back through Managers, the saved statistics and named scene objects.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static int Stat(string name)
	{
		return DataManager.SavedData.Statistics.GetStat(name);
	}

	[Fact]
	public void RunningALevel()
	{
		// With start false the level waits in Idle and the player stays at x = 0; the first
		// PlayPauseButton tap starts the level and turns the icon to pause.
		Player player = PlayLevel(start: false);
		Frames(0.5f);
		Assert.Equal(LevelState.Idle, Managers.Level.CurrentState);
		Assert.True(player.SM.InState(PlayerIdleState.Instance));
		Assert.Equal(0f, player.transform.position.x);

		Touches.Tap(GameObject.Find("PlayPauseButton"));
		Assert.Equal(LevelState.Started, Managers.Level.CurrentState);
		Assert.Equal("button-pause", Find<UISprite>("Icon").spriteName);
		// One second of running is expected to cover between 9 and 14 units.
		Frames(1);
		Assert.True(player.SM.InState(PlayerRunningState.Instance));
		Assert.InRange(player.transform.position.x, 9, 14);
		Assert.True(player.CachedAnimation.IsPlaying("run01"));

		GameObject jump = GameObject.Find("JumpButton"), roll = GameObject.Find("RollButton");
		// Jump is held for 0.1 s and released. Another 0.2 s later the player is above y = 1 with
		// one jump counted, and a second on they are running again at y = 0.
		Touches.Press(jump, true);
		Frames(0.1f);
		Assert.True(player.SM.InState(PlayerJumpingState.Instance));
		Touches.Press(jump, false);
		Frames(0.2f);
		Assert.True(player.transform.position.y > 1);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetTempStat("Jumps"));
		Frames(1);
		Assert.True(player.SM.InState(PlayerRunningState.Instance));
		Assert.Equal(0f, player.transform.position.y);

		// Rolling drops the controller height from 2 to 1 and shows the ball renderer; both return
		// on release, and one roll is counted.
		Touches.Press(roll, true);
		Frames(0.1f);
		Assert.True(player.SM.InState(PlayerRollingState.Instance));
		Assert.Equal(1f, player.Controller.height);
		Assert.True(player.Effects.BallRenderer[0].enabled);
		Assert.True(player.CachedAnimation.IsPlaying("rolling"));
		Touches.Press(roll, false);
		Frames(0.1f);
		Assert.True(player.SM.InState(PlayerRunningState.Instance));
		Assert.Equal(2f, player.Controller.height);
		Assert.False(player.Effects.BallRenderer[0].enabled);
		Assert.Equal(1, Stat("Rolls"));
		// A jump pressed right after a roll is released reaches the jumping state within a single
		// frame.
		Touches.Press(roll, true);
		Frames(0.1f);
		Touches.Press(roll, false);
		Touches.Press(jump, true);
		Host.Step(Frame);
		Assert.True(player.SM.InState(PlayerJumpingState.Instance));
		Touches.Press(jump, false);

		Frames(2);
		// Two seconds on, the camera sits behind the player by no more than 5 units.
		Assert.InRange(Camera.mainCamera.transform.position.x - player.transform.position.x, -5, 0);
	}

	[Fact]
	public void BonusesAndSlopesChangeTheRun()
	{
		// Running 4 and Jumping 4 give run speeds from 12 to 13 and a jump power of 26.4, and
		// after a second the player runs at the minimum of 12.
		DataManager.SavedData.Bonus.Running = 4;
		DataManager.SavedData.Bonus.Jumping = 4;
		Player player = PlayLevel();
		Assert.Equal(12f, player.MinRunSpeed);
		Assert.Equal(13f, player.MaxRunSpeed);
		Assert.Equal(26.4f, player.JumpPower, 3);
		Frames(1);
		Assert.Equal(12f, player.Speed);

		// Died keeps the name sent with Player.Dead, and the handler is removed after one frame so
		// the static event keeps nothing from this test.
		Player.Dead += Died;
		died = null;
		// Moving the floor to layer 31 and naming it "Acid" kills the player on the next frame,
		// with acid particles, a skull and DeathSound2.
		Host.Floor.layer = 31;
		Host.Floor.name = "Acid";
		Frames(Frame);
		Player.Dead -= Died;
		Assert.Equal("Acid", died);
		Assert.NotNull(GameObject.Find("DeathAcidParticles(Clone)"));
		Assert.NotNull(GameObject.Find("DeathSkull(Clone)"));
		Assert.Equal("DeathSound2", GameObject.Find("SE1").GetComponent<AudioSource>().clip.name);
	}

	/// <summary>
	/// Written by the static Died handler and cleared before the event is subscribed.
	/// </summary>
	static string died;

	static void Died(string name, Vector3 position)
	{
		died = name;
	}

	[Fact]
	public void SlowMotion()
	{
		// The zone gets Seconds = 1 for the signal check at the end of the test.
		PlayLevel(() =>
		{
			BulletTime slow = Scenes.Add<BulletTime>("SlowZone");
			slow.Seconds = 1;
		});
		UISprite icons = Find<UISprite>("BulletIcons");
		Assert.Equal("slowtime-1", icons.spriteName);
		GameObject bullet = GameObject.Find("BulletButton");
		// The press spends the single charge: time scale 0.5, icon slowtime-0, one BulletUsed. The
		// scale is still 0.5 at 2.9 s and back to 1 by 4.4 s, and a press with no charge left does
		// not change it.
		Touches.Press(bullet, true);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal("slowtime-0", icons.spriteName);
		Assert.Equal(1, Stat("BulletUsed"));
		Touches.Press(bullet, false);
		Frames(2.9f);
		Assert.Equal(0.5f, Time.timeScale);
		Frames(1.5f);
		Assert.Equal(1f, Time.timeScale);
		Touches.Press(bullet, true);
		Assert.Equal(1f, Time.timeScale);

		// The zone's signal slows time to 0.7 with no charge left, and normal speed returns within
		// 1.5 s.
		GameObject.Find("SlowZone").SendMessage("OnSignal");
		Assert.Equal(0.7f, Time.timeScale);
		Frames(1.5f);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void BulletChargesGrowWithTheUpgrade()
	{
		// Each pair maps Bonus.Bullet to the charges given at start: 2 gives 1, 3 gives 2 and 6
		// gives 3.
		foreach (int[] pair in new[] { new[] { 2, 1 }, new[] { 3, 2 }, new[] { 6, 3 } })
		{
			DataManager.SavedData.Bonus.Bullet = pair[0];
			PlayLevel();
			Assert.Equal(pair[1], Managers.Bullet.BulletsLeft);
		}
		// A level-01 checkpoint with PreviousBullets 0 wins over the upgrade of 6, leaving no
		// charge, so the button does not slow time.
		DataManager.TempData.CheckPoint.Level = "01";
		DataManager.TempData.CheckPoint.Position = new Vector3(5, 0, 0);
		DataManager.TempData.CheckPoint.PreviousBullets = 0;
		PlayLevel();
		Assert.Equal(0, Managers.Bullet.BulletsLeft);
		Touches.Press(GameObject.Find("BulletButton"), true);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ItemsAndScore()
	{
		// The Star is worth 100 points and one star and is shown as "000100". The object is gone
		// one frame later, and its floating text is hidden about two seconds after that.
		Player player = PlayLevel();
		Touches.Enter(GameObject.Find("Star"), player);
		Assert.Equal(100, Managers.Score.TotalPoints);
		Assert.Equal(1, Managers.Score.Stars);
		Assert.Equal("000100", Find<UILabel>("ScoreLabel").text);
		Assert.Equal(1, Stat("ITaken"));
		Assert.Equal(1, Stat("GStars"));
		Assert.Equal(1, DataManager.SavedData.Statistics.GetTempStat("GStars"));
		Assert.Equal("ItemSound", GameObject.Find("SE1").GetComponent<AudioSource>().clip.name);
		GameObject text = GameObject.Find("FText100(Clone)0");
		Host.Step(Frame);
		Assert.Null(GameObject.Find("Star"));

		// The silver star adds 250, for 350 in all, which already counts as 3 stars.
		Touches.Enter(GameObject.Find("Star Silver"), player);
		Assert.Equal(350, Managers.Score.TotalPoints);
		Assert.Equal(3, Managers.Score.Stars);
		Assert.Equal(1, Stat("SStars"));
		Assert.NotNull(GameObject.Find("FText250(Clone)0"));
		Frames(2.1f);
		Assert.False(text.activeSelf);
	}

	[Fact]
	public void StarsFollowTheShareOfTheMaximum()
	{
		PlayLevel();
		ScoreManager score = Managers.Score;
		// ChangeScore adds to the total: at 230 the run has 1 star, one point more gives 2, 346
		// still gives 2 and 347 gives 3.
		score.ChangeScore(230);
		Assert.Equal(1, score.Stars);
		score.ChangeScore(1);
		Assert.Equal(2, score.Stars);
		score.ChangeScore(115);
		Assert.Equal(2, score.Stars);
		score.ChangeScore(1);
		Assert.Equal(3, score.Stars);
	}

	[Fact]
	public void ItemKinds()
	{
		GameObject gate = null;
		PlayLevel(() =>
		{
			// Pressing the lever plays lever-on and opens the gate. A second press at once leaves
			// the gate opening, and one after 0.6 s closes it, so ITouched counts two.
			ItemSwitch lever = Scenes.Button("Lever", null).AddComponent<ItemSwitch>();
			lever.Data = new InteractiveItemArgs { Message = "" };
			Scenes.Clips(lever.gameObject, "lever-on", "lever-off");
			gate = Scenes.Object("Gate");
			Scenes.Clips(gate, "open", "close");
			Scenes.Set(lever, "switchAnimations", new[] { "lever-on", "lever-off" });
			Scenes.Set(lever, "targetAnimations", new[] { "open", "close" });
			Scenes.Set(lever, "switchTarget", gate);

			// The trap works as a trigger: of two entries its 10 points are counted once, between
			// 0.4 and 0.6 s later, and the fall clip plays.
			ItemTrap trap = Scenes.Button("Trap", null).AddComponent<ItemTrap>();
			trap.Data = new InteractiveItemArgs { Points = 10, Message = "" };
			Scenes.Clips(trap.gameObject, "fall");
			Scenes.Set(trap, "_interaction", InteractionType.Trigger);

			// The box needs 3 presses; after two its message reads "1", and the third removes it
			// with an explosion by the next frame.
			ItemMultiTouch box = Scenes.Button("Box", null).AddComponent<ItemMultiTouch>();
			box.Data = new InteractiveItemArgs { Message = "" };
			Scenes.Set(box, "requiredTouches", 3);
			Scenes.Set(box, "showTouches", true);
			Scenes.Set(box, "explosion", Scenes.Particles("Explosion"));

			// A press gives the ball's rigidbody a velocity of (5, 0, 0) along Direction; a press
			// while paused leaves the velocity as it was.
			ItemPhysic ball = Scenes.Button("Ball", null).AddComponent<ItemPhysic>();
			ball.Data = new InteractiveItemArgs { Message = "" };
			ball.Target = ball.gameObject.AddComponent<Rigidbody>();
			ball.Direction = Vector3.right;
			Scenes.Add<ItemRotator>("Coin");
		});
		GameObject lever = GameObject.Find("Lever");
		Touches.Press(lever, true);
		Assert.True(lever.animation.IsPlaying("lever-on"));
		Assert.True(gate.animation.IsPlaying("open"));
		Touches.Press(lever, true);
		Assert.True(gate.animation.IsPlaying("open"));
		Frames(0.6f);
		Touches.Press(lever, true);
		Assert.True(gate.animation.IsPlaying("close"));
		Assert.Equal(2, Stat("ITouched"));

		Touches.Enter(GameObject.Find("Trap"), Managers.Cache.Player);
		Touches.Enter(GameObject.Find("Trap"), Managers.Cache.Player);
		Frames(0.4f);
		Assert.Equal(0, Managers.Score.TotalPoints);
		Frames(0.2f);
		Assert.Equal(10, Managers.Score.TotalPoints);
		Assert.True(GameObject.Find("Trap").animation.IsPlaying("fall"));

		ItemMultiTouch box = Find<ItemMultiTouch>("Box");
		Touches.Press(box.gameObject, true);
		Touches.Press(box.gameObject, true);
		Assert.Equal("1", box.Data.Message);
		Touches.Press(box.gameObject, true);
		Host.Step(Frame);
		Assert.Null(GameObject.Find("Box"));
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));

		Touches.Press(GameObject.Find("Ball"), true);
		Assert.Equal(new Vector3(5, 0, 0), Find<Rigidbody>("Ball").velocity);

		// The coin turns by about 2 degrees in a second and stays still once it gets
		// OnBecameInvisible.
		Transform coin = GameObject.Find("Coin").transform;
		float angle = Vector3.Angle(Vector3.right, coin.rotation * Vector3.right);
		Frames(1);
		Assert.Equal(angle + 2, Vector3.Angle(Vector3.right, coin.rotation * Vector3.right), 1);
		coin.SendMessage("OnBecameInvisible");
		Frames(1);
		Assert.Equal(angle + 2, Vector3.Angle(Vector3.right, coin.rotation * Vector3.right), 1);

		Managers.Level.ChangeState(LevelState.Paused);
		Touches.Press(GameObject.Find("Ball"), true);
		Assert.Equal(new Vector3(5, 0, 0), Find<Rigidbody>("Ball").velocity);
	}

	[Fact]
	public void SoundsByKind()
	{
		PlayLevel();
		AudioSource se1 = GameObject.Find("SE1").GetComponent<AudioSource>(), se2 = GameObject.Find("SE2").GetComponent<AudioSource>();
		// Blades plays on SE2 and the death and computer sounds on SE1; SoundType.None leaves
		// SE1's clip as it was.
		Managers.Audio.PlayCorrectSound(SoundType.Blades);
		Assert.Equal("BladesSound", se2.clip.name);
		Managers.Audio.PlayCorrectSound(SoundType.Death2);
		Assert.Equal("DeathSound2", se1.clip.name);
		Managers.Audio.PlayCorrectSound(SoundType.None);
		Assert.Equal("DeathSound2", se1.clip.name);
		Managers.Audio.PlayCorrectSound(SoundType.Computer);
		Assert.Equal("ComputerSound", se1.clip.name);
		Assert.True(GameObject.Find("BGM").GetComponent<AudioSource>().isPlaying);
		// Disabling and enabling audio sets AudioListener.volume to 0 and back to 1.
		Managers.Audio.DisableAudio();
		Assert.Equal(0f, AudioListener.volume);
		Managers.Audio.EnableAudio();
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void FloatingTextsThroughLightSpawner()
	{
		PlayLevel(() =>
		{
			// Taking the note spawns an FText clone with its message at character size 0.3. The
			// text rises 0.2 units in 0.2 s and is hidden about two seconds after the pickup.
			ItemPickable note = Scenes.Add<ItemPickable>("Note");
			note.Data = new InteractiveItemArgs { Message = "Nice!", Points = 5 };
			Scenes.Set(note, "_interaction", InteractionType.Take);
		});
		Touches.Enter(GameObject.Find("Note"), Managers.Cache.Player);
		GameObject shown = GameObject.Find("FText(Clone)0");
		Assert.Equal("Nice!", shown.GetComponent<TextMesh>().text);
		Assert.Equal(0.3f, shown.GetComponent<TextMesh>().characterSize);
		Frames(0.2f);
		Assert.Equal(0.2f, shown.transform.position.y, 1);
		Frames(1.9f);
		Assert.False(shown.activeSelf);

		GameObject text = Find<GUIManager>("GUI").FText;
		// Ten spawns of one prefab give ten distinct objects, and the eleventh is expected to
		// reuse one of them.
		var spawned = new System.Collections.Generic.HashSet<GameObject>();
		for (int i = 0; i < 10; i++)
			spawned.Add(LightSpawner.Spawn(text, Vector3.zero, Quaternion.identity));
		Assert.Equal(10, spawned.Count);
		Assert.Contains(LightSpawner.Spawn(text, Vector3.zero, Quaternion.identity), spawned);
	}

	[Fact]
	public void CheckpointsDeathAndRespawn()
	{
		// Spikes kill on entry and shake the screen, which leaves an iTween on the camera. When
		// the player respawns, DoorHider hides Door and BridgeShower shows the hidden Bridge.
		System.Action extra = () =>
		{
			DeathTrigger spikes = Scenes.Add<DeathTrigger>("Spikes");
			spikes.gameObject.AddComponent<Collider>().isTrigger = true;
			spikes.ShakeScreen = true;
			HideOnRespawn hider = Scenes.Add<HideOnRespawn>("DoorHider");
			hider.Target = Scenes.Object("Door");
			HideOnRespawn shower = Scenes.Add<HideOnRespawn>("BridgeShower");
			shower.Target = Scenes.Hidden("Bridge");
			shower.Action = ActionType.Show;
		};
		Player player = PlayLevel(extra);
		Frames(1);
		Touches.Enter(GameObject.Find("Star"), player);
		// Entering the checkpoint stores level 01, its position (60, 0, 0) and the score of 100
		// held then. It also disables the checkpoint's collider and plays ComputerSound.
		Touches.Enter(GameObject.Find("CheckPoint"), player);
		DataManager.CheckPointData check = DataManager.TempData.CheckPoint;
		Assert.Equal("01", check.Level);
		Assert.Equal(new Vector3(60, 0, 0), check.Position);
		Assert.Equal(100, check.PreviousScore);
		Assert.False(Find<Collider>("CheckPoint").enabled);
		Assert.NotNull(GameObject.Find("CheckPointText(Clone)"));
		Assert.Equal("ComputerSound", GameObject.Find("SE1").GetComponent<AudioSource>().clip.name);

		// The death fails the level, counts one death, hides the player's renderer and plays
		// DeathSound.
		Touches.Enter(GameObject.Find("Spikes"), player);
		Assert.False(player.IsAlive);
		Assert.Equal(LevelState.Failed, Managers.Level.CurrentState);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("Deaths"));
		Assert.NotNull(GameObject.Find("DeathParticles(Clone)"));
		Assert.False(player.Effects.PlayerRenderer.enabled);
		Assert.Equal("DeathSound", GameObject.Find("SE1").GetComponent<AudioSource>().clip.name);
		Assert.NotNull(Camera.mainCamera.GetComponent<iTween>());
		// The dead player stays cached for 1.1 s. By 1.3 s a new one has replaced it at the
		// checkpoint, the old one compares equal to null, the score is back at 100 and the level
		// is idle.
		Frames(1.1f);
		Assert.Same(player, Managers.Cache.Player);

		Frames(0.2f);
		Player again = Managers.Cache.Player;
		Assert.NotSame(player, again);
		Assert.True(player == null);
		Assert.Equal(new Vector3(60, 0, 0), again.transform.position);
		Assert.Equal(100, Managers.Score.TotalPoints);
		Assert.False(GameObject.Find("Door") != null);
		Assert.NotNull(GameObject.Find("Bridge"));
		Assert.Equal(LevelState.Idle, Managers.Level.CurrentState);
	}

	[Fact]
	public void CheckpointCountsOnlyInItsSceneAwayFromTheOrigin()
	{
		// A checkpoint from level 02 is ignored. So is one at the origin of level 01, whose score
		// of 40 is not restored, while one at x = 30 restores both position and score.
		DataManager.CheckPointData check = DataManager.TempData.CheckPoint;
		check.Level = "02";
		check.Position = new Vector3(60, 0, 0);
		Assert.Equal(0f, PlayLevel().transform.position.x);
		check.Level = "01";
		check.Position = Vector3.zero;
		check.PreviousScore = 40;
		PlayLevel();
		Assert.Equal(0, Managers.Score.TotalPoints);
		check.Position = new Vector3(30, 0, 0);
		Assert.Equal(30f, PlayLevel().transform.position.x);
		Assert.Equal(40, Managers.Score.TotalPoints);
	}

	[Fact]
	public void LevelCompletion()
	{
		// Two stars and the goal make 350 points. The goal makes the player invulnerable, stops
		// the follow camera and disables the pause button, and both panels are gone a frame later.
		Player player = PlayLevel();
		Touches.Enter(GameObject.Find("Star"), player);
		Touches.Enter(GameObject.Find("Star Silver"), player);
		Touches.Enter(GameObject.Find("Goal"), player);
		Assert.True(player.IsInvulnerable);
		Assert.False(Find<FollowCamera>("Main Camera").enabled);
		Assert.False(Find<Collider>("PlayPauseButton").enabled);
		Host.Step(Frame);
		Assert.Null(GameObject.Find("TopPanel"));
		Assert.Null(GameObject.Find("BottomPanel"));
		Frames(1);
		Assert.Equal(LevelState.Completed, Managers.Level.CurrentState);
		Assert.True(Find<UISlicedSprite>("BlackScreen").enabled);
		Assert.Equal(350, DataManager.SavedData.Statistics.GetStat("PointsScored"));

		// Completion saved level 01 with 350 and 3 stars as the previous level and moved the
		// current level to 02. It also granted 2 bonus points and asked for the garage next.
		DataManager.LoadGameData();
		JackNiks.GameData.GameProgress progress = DataManager.SavedData.Progress;
		Assert.Equal("01", progress.PreviousLevel.Name);
		Assert.Equal(350, progress.PreviousLevel.Score);
		Assert.Equal(3, progress.PreviousLevel.Stars);
		Assert.Equal("02", progress.CurrentLevel.Name);
		Assert.Equal(2, DataManager.SavedData.Bonus.Points);
		Assert.True(DataManager.TempData.LoadGarage);

		// The panel counts up. At 2.5 s the second star is lit, the third is empty and the score
		// is between 1 and 349; three seconds later it shows "000350" with the third star, and
		// Continue loads the loading scene.
		ScorePanel panel = Find<ScorePanel>("ScorePanel(Clone)");
		Assert.Equal("01", panel.PreviousLabel.text);
		Assert.Equal("02", panel.NextLabel.text);
		Frames(2.5f);
		Assert.Equal("ingame-star-1", panel.Stars[1].spriteName);
		Assert.Equal("", panel.Stars[2].spriteName);
		Assert.InRange(int.Parse(panel.ScoreLabel.text), 1, 349);
		Frames(3);
		Assert.Equal("000350", panel.ScoreLabel.text);
		Assert.Equal("ingame-star-1", panel.Stars[2].spriteName);
		Touches.Tap(panel.ContinueButton);
		Frames(0.6f);
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void CompletionRulesForPointsAndGarage()
	{
		// At difficulty 2 with 100 points, the two updates are expected to leave 32 bonus points
		// and to mark level 01 as Hardcore.
		JackNiks.GameData.GameProgress progress = DataManager.SavedData.Progress;
		progress.SetOrCreateCurrentLevel("01");
		DataManager.SavedData.Options.Difficulty = 2;
		PlayLevel();
		Managers.Score.ChangeScore(100);
		DataManager.UpdateSavedData(new NextLevelArgs("02", 20, false, false));
		DataManager.UpdateSavedData(new NextLevelArgs("03", 20, false, false));
		Assert.Equal(32, DataManager.SavedData.Bonus.Points);
		Assert.True(progress.GetLevel("01").Hardcore);

		DataManager.TempData.LoadGarage = false;
		// Replaying 01 with a total of 50 keeps its best score of 100 and, with the third argument
		// true, does not ask for the garage. The ending update with the fourth argument true
		// counts GameCompleted and also leaves LoadGarage off.
		progress.SetOrCreateCurrentLevel("01");
		Managers.Score.ChangeScore(-50);
		DataManager.UpdateSavedData(new NextLevelArgs("02", 5, true, false));
		Assert.Equal(100, progress.GetLevel("01").Score);
		Assert.False(DataManager.TempData.LoadGarage);
		DataManager.UpdateSavedData(new NextLevelArgs("ending", 5, false, true));
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("GameCompleted"));
		Assert.False(DataManager.TempData.LoadGarage);
	}

	[Fact]
	public void Pause()
	{
		Player player = PlayLevel();
		GameObject pauseLayout = Find<CurrentLevelOnPause>("LevelName").Layout;
		Frames(0.5f);
		GameObject button = GameObject.Find("PlayPauseButton");
		// Pausing sets the time scale to 0 and shows the play icon, and pause-in plays forward.
		// The level name layout reads "01", the bottom panel is off, the black screen is on,
		// BGSNoise loops and BGM is paused, while the player stays put.
		Touches.Tap(button);
		Assert.Equal(LevelState.Paused, Managers.Level.CurrentState);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("button-play", Find<UISprite>("Icon").spriteName);
		Animation menu = Find<Animation>("PauseMenu");
		Assert.True(menu.IsPlaying("pause-in"));
		Assert.True(menu["pause-in"].speed > 0);
		Assert.True(pauseLayout.activeSelf);
		Assert.Equal("01", Find<UILabel>("LevelLabel").text);
		Assert.False(Find<UIPanel>("BottomPanel").enabled);
		Assert.True(Find<UISlicedSprite>("BlackScreen").enabled);
		AudioSource bgs = GameObject.Find("BGS").GetComponent<AudioSource>();
		Assert.True(bgs.isPlaying && bgs.loop && bgs.clip.name == "BGSNoise");
		Assert.True(GameObject.Find("BGM").GetComponent<AudioSource>().isPaused);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("GamePaused"));
		float x = player.transform.position.x;
		Frames(1);
		Assert.Equal(x, player.transform.position.x);

		// Resuming undoes each step: pause-in runs backward, BGS stops and the player moves on.
		Touches.Tap(button);
		Assert.Equal(LevelState.Started, Managers.Level.CurrentState);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(menu["pause-in"].speed < 0);
		Assert.False(pauseLayout.activeSelf);
		Assert.True(Find<UIPanel>("BottomPanel").enabled);
		Assert.False(Find<UISlicedSprite>("BlackScreen").enabled);
		Assert.False(bgs.isPlaying);
		Frames(0.5f);
		Assert.True(player.transform.position.x > x);

		AudioSource bgm = GameObject.Find("BGM").GetComponent<AudioSource>();
		// An application pause pauses the level, and the application resume leaves the music
		// paused until the button resumes the level.
		GameObject.Find("Managers").BroadcastMessage("OnApplicationPause", true, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(LevelState.Paused, Managers.Level.CurrentState);
		GameObject.Find("Managers").BroadcastMessage("OnApplicationPause", false, SendMessageOptions.DontRequireReceiver);
		Assert.True(bgm.isPaused);
		Touches.Tap(button);
		Assert.True(bgm.isPlaying);
		Touches.Tap(button);
		// Restarting from the pause menu replaces the player, sets the time scale back to 1 and
		// leaves the level idle.
		Touches.Tap(GameObject.Find("RestartButton"));
		Host.Step(Frame);
		Assert.NotSame(player, Managers.Cache.Player);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(LevelState.Idle, Managers.Level.CurrentState);
	}

	[Fact]
	public void PauseFromIdleResumesIdle()
	{
		PlayLevel(null, false);
		// Pausing from Idle does not pause the music, resuming returns to Idle rather than
		// Started, and an application pause while idle keeps Idle.
		Managers.Level.ChangeState(LevelState.Paused);
		Assert.False(GameObject.Find("BGM").GetComponent<AudioSource>().isPaused);
		Managers.Level.ChangeState(LevelState.Resumed);
		Assert.Equal(LevelState.Idle, Managers.Level.CurrentState);
		GameObject.Find("Managers").BroadcastMessage("OnApplicationPause", true, SendMessageOptions.DontRequireReceiver);
		Assert.Equal(LevelState.Idle, Managers.Level.CurrentState);

		// Two taps start and then pause the level; the garage button then loads Garage and stores
		// the level's index as PreviousLevel.
		Touches.Tap(GameObject.Find("PlayPauseButton"));
		Touches.Tap(GameObject.Find("PlayPauseButton"));
		int level = Application.loadedLevel;
		Touches.Tap(GameObject.Find("GarageButton"));
		Host.Step(Frame);
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.Equal(level, DataManager.TempData.PreviousLevel);
	}
}

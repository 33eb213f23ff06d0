/*
 * Exercises the main menu, level select, options panel and loading screen end to end. Each test
 * builds or loads a scene through Host, optionally adds components in a setup callback, then
 * drives it with Touches taps and presses and advances time with Frames before asserting on
 * transforms, labels, saved data and the loaded level name. Saved progress and options are set in
 * DataManager.SavedData before LoadMenu wherever the buttons must reflect them as soon as the
 * scene appears. Several tests call LoadGameData after a tap to confirm the change was saved, not
 * only held in memory.
 */
using System.IO;
using JackNiks.GameData;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Registers a level named "Menu" that runs Scenes.Menu and then the optional extra callback,
	/// so a test can add its own objects to the same scene. Tests such as LevelSelect assert button
	/// state right after this returns with no further stepping, so the single Frame step here is
	/// the only update those checks rely on.
	/// </summary>
	static void LoadMenu(System.Action extra = null)
	{
		Host.RegisterLevel("Menu", () => { Scenes.Menu(); if (extra != null) extra(); });
		Host.Load("Menu");
		Host.Step(Frame);
	}

	[Fact]
	public void MenuNavigation()
	{
		// Assigned inside the setup callback, which runs only when the level loads, so it is
		// declared out here to be read afterwards.
		GameObject credits = null;
		LoadMenu(() =>
		{
			credits = Scenes.Hidden("Credits");
			Scenes.Button("CreditsButton", null).AddComponent<ActivateOnClick>().Target = credits;
			Scenes.Button("ExitButton", null).AddComponent<QuitButton>();
		});
		// Looked up after LoadMenu because these panels exist only once the Menu scene has been
		// built.
		Transform main = GameObject.Find("MainPanel").transform, options = GameObject.Find("Options").transform, reset = GameObject.Find("Reset").transform;
		// After 1.5 seconds the main panel has settled at the origin and the camera's AudioSource
		// has last played the "switch" clip.
		Frames(1.5f);
		Assert.Equal(Vector3.zero, main.localPosition);
		Assert.Equal("switch", Camera.mainCamera.GetComponent<AudioSource>().lastOneShot.name);

		// Half a second after the tap the options panel lies strictly between 1 and 1999 on x, so
		// it is still sliding; one more second and main sits at x = 2000 with options at the
		// origin. The slide therefore takes more than 0.5 s and no more than 1.5 s.
		Touches.Tap(GameObject.Find("OptionsButton"));
		Frames(0.5f);
		Assert.InRange(options.localPosition.x, 1, 1999);
		Frames(1);
		Assert.Equal(new Vector3(2000, 0, 0), main.localPosition);
		Assert.Equal(Vector3.zero, options.localPosition);

		// Reset slides in the same way and pushes the options panel out to x = 2000.
		Touches.Tap(GameObject.Find("ResetButton"));
		Frames(1.5f);
		Assert.Equal(new Vector3(2000, 0, 0), options.localPosition);
		Assert.Equal(Vector3.zero, reset.localPosition);

		// ActivateOnClick and QuitButton take effect on the tap itself, with no Frames step before
		// the checks.
		Touches.Tap(GameObject.Find("CreditsButton"));
		Assert.True(credits.activeSelf);
		Touches.Tap(GameObject.Find("ExitButton"));
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void LevelSelect()
	{
		LoadMenu();
		// With no saved progress only Level01 is selectable: Level02 has its collider off, its box
		// at half alpha and the "stars-0" sprite.
		LevelButton one = Find<LevelButton>("Level01"), two = Find<LevelButton>("Level02");
		Assert.True(one.collider.enabled);
		Assert.True(one.GetComponent<UIButtonScale>().enabled);
		Assert.False(two.collider.enabled);
		Assert.Equal(0.5f, two.Box.alpha);
		Assert.Equal("stars-0", two.Stars.spriteName);

		// The locked Level02 is tapped first; the current level afterwards is "01", so only the
		// tap on the unlocked button took effect.
		Touches.Tap(two.gameObject);
		Touches.Tap(one.gameObject);
		Assert.Equal("01", DataManager.SavedData.Progress.CurrentLevel.Name);
		Assert.True(Find<Animation>("LevelSelection").IsPlaying("levels-out"));
		// The levels-out animation delays the scene change: the Menu is still loaded at 1.9 s and
		// the loading scene is active by 2.1 s.
		Frames(1.9f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Frames(0.2f);
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonsShowProgressAndHardcore()
	{
		// Progress is seeded before the menu loads so Level02 already shows it: its score is
		// zero-padded to six digits (350 becomes "000350"), with 3 stars and a red score label.
		GameProgress progress = DataManager.SavedData.Progress;
		bool fresh;
		progress.SetOrCreateCurrentLevel("02");
		progress.SetCurrentLevelCompleted("03", out fresh, 350, 3, 2, true);
		LoadMenu();
		LevelButton two = Find<LevelButton>("Level02");
		Assert.True(two.collider.enabled);
		Assert.Equal("000350", two.ScoreLabel.text);
		Assert.Equal("stars-3", two.Stars.spriteName);
		Assert.Equal(Color.red, two.ScoreLabel.color);
		Assert.Equal("999999", Find<LevelButton>("Level01").ScoreLabel.text);
	}

	[Fact]
	public void LevelSelectHelpers()
	{
		// Difficulty is set before loading. With it at 2, HardOnly (difficulty 1) survives and
		// NormalOnly (default difficulty) is removed.
		DataManager.SavedData.Options.Difficulty = 2;
		LoadMenu(() =>
		{
			// The cheat button gets an atlas and a font with textures named "atlas-sd" and
			// "numbers-sd"; after loading, AtlasLabel shows the atlas texture name.
			CheatButton cheat = Scenes.Button("CheatButton", null).AddComponent<CheatButton>();
			cheat.atlas = Scenes.Add<UIAtlas>("Atlas");
			cheat.atlas.texture = new Texture2D("atlas-sd");
			cheat.natlas = Scenes.Add<UIFont>("Numbers");
			cheat.natlas.texture = new Texture2D("numbers-sd");
			cheat.label = Scenes.Add<UILabel>("AtlasLabel");
			cheat.nlabel = Scenes.Add<UILabel>("NumbersLabel");
			Scenes.Object("Ending").AddComponent<DisableIfNotCompleted>();
			Scenes.Object("HardOnly").AddComponent<DisableIfDifficulty>().difficulty = 1;
			Scenes.Object("NormalOnly").AddComponent<DisableIfDifficulty>();
			Scenes.Object("Tutorial").AddComponent<DisableIfLevel>();
			Scenes.Button("NewGame", null).AddComponent<LoadLevelOnClick>().UseLoading = true;
		});
		Assert.Equal("atlas-sd", Find<UILabel>("AtlasLabel").text);
		// Ending is removed because no level has been completed; Tutorial is kept with
		// DisableIfLevel at its defaults.
		Assert.Null(GameObject.Find("Ending"));
		Assert.NotNull(GameObject.Find("HardOnly"));
		Assert.Null(GameObject.Find("NormalOnly"));
		Assert.NotNull(GameObject.Find("Tutorial"));

		LevelButton two = Find<LevelButton>("Level02");
		// One cheat tap unlocks Level02, creates progress up to level "29", makes "ending" the
		// current level and grants 50 bonus points.
		Touches.Tap(GameObject.Find("CheatButton"));
		Assert.True(two.collider.enabled);
		Assert.Equal(1f, two.Box.alpha);
		Assert.True(DataManager.SavedData.Progress.LevelExist("29"));
		Assert.Equal("ending", DataManager.SavedData.Progress.CurrentLevel.Name);
		Assert.Equal(50, DataManager.SavedData.Bonus.Points);

		// NewGame with UseLoading switches the current level to "intro" immediately, and the
		// loading scene is active by 2.1 s.
		Touches.Tap(GameObject.Find("NewGame"));
		Assert.Equal("intro", DataManager.SavedData.Progress.CurrentLevel.Name);
		Frames(2.1f);
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void LevelLoadersGoWhereTheySay()
	{
		// Registered so the Direct button's load has a scene to land on.
		Host.RegisterLevel("intro", () => { });
		LoadMenu(() =>
		{
			Scenes.Button("Intro", null).AddComponent<LoadIntroLevelOnClick>();
			LoadLevelOnClick direct = Scenes.Button("Direct", null).AddComponent<LoadLevelOnClick>();
			// With CreateLevel false the tap leaves CurrentLevel null, and after 2.1 s the loaded
			// level is "intro".
			direct.CreateLevel = false;
			direct.UseLoading = true;
		});
		Touches.Tap(GameObject.Find("Direct"));
		Assert.Null(DataManager.SavedData.Progress.CurrentLevel);
		Frames(2.1f);
		Assert.Equal("intro", Application.loadedLevelName);

		// In a fresh menu, LoadIntroLevelOnClick keeps Menu loaded through 2.9 s and reaches
		// "loading" by 3.1 s, a longer delay than the plain loader's.
		LoadMenu(() => Scenes.Button("Intro", null).AddComponent<LoadIntroLevelOnClick>());
		Touches.Tap(GameObject.Find("Intro"));
		Frames(2.9f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Frames(0.2f);
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void Options()
	{
		LoadMenu();
		// OptionsPanelManager sits on the SaveButton object. Its five selectors start at MEDIUM,
		// 60, ON, NORMAL and OFF.
		OptionsPanelManager manager = Find<OptionsPanelManager>("SaveButton");
		Assert.Equal(new[] { "MEDIUM", "60", "ON", "NORMAL", "OFF" }, new[] { manager.Quality.Label.text, manager.FPS.Label.text, manager.Audio.Label.text, manager.Difficulty.Label.text, manager.Traps.Label.text });
		// Two right taps take Quality from MEDIUM to HIGH and two left taps take FPS from 60 to
		// 30, yet GraphicQuality still reads 2. The selectors only stage changes until Save is
		// tapped.
		Touches.Tap(manager.Quality.RightButton);
		Touches.Tap(manager.Quality.RightButton);
		Assert.Equal("HIGH", manager.Quality.Label.text);
		Touches.Tap(manager.FPS.LeftButton);
		Touches.Tap(manager.FPS.LeftButton);
		Assert.Equal("30", manager.FPS.Label.text);
		Touches.Tap(manager.Audio.LeftButton);
		Touches.Tap(manager.Difficulty.LeftButton);
		Assert.Equal(2, DataManager.SavedData.Options.GraphicQuality);

		// Tapping the manager's own object saves and applies the staged values. The reload below
		// then reads GraphicQuality 3, FPS 1, audio off, difficulty 2 and random traps off.
		Touches.Tap(manager.gameObject);
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal(2, QualitySettings.vSyncCount);
		Assert.Equal(0f, AudioListener.volume);
		DataManager.LoadGameData();
		GameOptions options = DataManager.SavedData.Options;
		Assert.Equal(new object[] { 3, 1, false, 2, false }, new object[] { options.GraphicQuality, options.FPS, options.AudioEnabled, options.Difficulty, options.RandomizeTraps });

		// Volume and quality are first set to other values, so the checks below show the menu
		// reapplying the saved volume 0 and quality level 2 when it loads.
		AudioListener.volume = 1;
		QualitySettings.SetQualityLevel(0, true);
		LoadMenu();
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(2, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void OptionButtons()
	{
		Color on = Color.green, off = Color.red;
		// GameCompleted is set before the scene is built. With it set, the Difficulty button
		// toggles between 2 with the enabled color and 1 with the disabled color.
		DataManager.SavedData.Statistics.SetStat("GameCompleted", 1);
		LoadMenu(() =>
		{
			DifficultyLevelButton difficulty = Scenes.Button("Difficulty", null).AddComponent<DifficultyLevelButton>();
			difficulty.ButtonLabel = Scenes.Add<UILabel>("DifficultyLabel");
			difficulty.EnabledColor = on;
			difficulty.DisabledColor = off;
			RandomTrapsButton traps = Scenes.Button("RandomTraps", null).AddComponent<RandomTrapsButton>();
			// The traps button starts with its collider off; the tap below still sets
			// RandomizeTraps and the on color.
			traps.collider.enabled = false;
			traps.Label = Scenes.Add<UILabel>("TrapsLabel");
			traps.enabledColor = on;
			traps.disabledColor = off;
			Scenes.Button("Music", null).AddComponent<UISprite>().gameObject.AddComponent<MusicButton>();
			Scenes.Button("GuiMode", null).AddComponent<GuiModeButton>().label = Scenes.Add<UILabel>("GuiLabel");
			Scenes.Button("Jump", null).AddComponent<ButtonColor>().Target = Scenes.Add<UISprite>("JumpIcon");
		});
		UILabel difficultyLabel = Find<UILabel>("DifficultyLabel");
		Touches.Tap(GameObject.Find("Difficulty"));
		Assert.Equal(2, DataManager.SavedData.Options.Difficulty);
		Assert.Equal(on, difficultyLabel.color);
		Touches.Tap(GameObject.Find("Difficulty"));
		Assert.Equal(1, DataManager.SavedData.Options.Difficulty);
		Assert.Equal(off, difficultyLabel.color);

		Touches.Tap(GameObject.Find("RandomTraps"));
		Assert.True(DataManager.SavedData.Options.RandomizeTraps);
		Assert.Equal(on, Find<UILabel>("TrapsLabel").color);

		// Music toggles the listener volume: the first tap gives 0 with the sprite at alpha 0.5,
		// the second gives 1.
		Touches.Tap(GameObject.Find("Music"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0.5f, Find<UISprite>("Music").alpha);
		Touches.Tap(GameObject.Find("Music"));
		Assert.Equal(1f, AudioListener.volume);

		// GUI mode starts at 3 with JumpIcon at alpha 0.3, and holding Jump raises it to 0.7.
		// After one GuiMode tap the mode is 4 and the alpha 0.4. Two more taps hide the icon, and
		// the next shows it again at 0.1.
		UISprite jump = Find<UISprite>("JumpIcon");
		Assert.Equal("GUI MODE 3", Find<UILabel>("GuiLabel").text);
		Assert.Equal(0.3f, jump.alpha);
		Touches.Press(GameObject.Find("Jump"), true);
		Assert.Equal(0.7f, jump.alpha);
		Touches.Press(GameObject.Find("Jump"), false);
		Touches.Tap(GameObject.Find("GuiMode"));
		Assert.Equal(4, DataManager.SavedData.Options.OpacityGUI);
		Assert.Equal(0.4f, jump.alpha);
		Touches.Tap(GameObject.Find("GuiMode"));
		Touches.Tap(GameObject.Find("GuiMode"));
		Assert.False(jump.gameObject.activeSelf);
		Touches.Tap(GameObject.Find("GuiMode"));
		Assert.True(jump.gameObject.activeSelf);
		Assert.Equal(0.1f, jump.alpha);
	}

	[Fact]
	public void ResetProgress()
	{
		// Progress, bonus points and random traps are written to disk before loading, so the reset
		// can be checked against reloaded data.
		GameProgress progress = DataManager.SavedData.Progress;
		bool fresh;
		progress.SetOrCreateCurrentLevel("01");
		progress.SetCurrentLevelCompleted("02", out fresh, 120, 1, 1, false);
		DataManager.SavedData.Bonus.Points = 2;
		DataManager.SavedData.Options.RandomizeTraps = true;
		DataManager.SaveGameData();
		LoadMenu();
		LevelButton two = Find<LevelButton>("Level02");
		Assert.True(two.collider.enabled);

		// YesButton relocks Level02 and zeroes its score at once. The reload shows level 01 gone,
		// bonus 0, random traps off and GameResetted counted once, so the reset is also saved.
		Touches.Tap(GameObject.Find("YesButton"));
		Assert.False(two.collider.enabled);
		Assert.Equal(0.5f, two.Box.alpha);
		Assert.Equal("000000", two.ScoreLabel.text);
		DataManager.LoadGameData();
		Assert.False(DataManager.SavedData.Progress.LevelExist("01"));
		Assert.Equal(0, DataManager.SavedData.Bonus.Points);
		Assert.False(DataManager.SavedData.Options.RandomizeTraps);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("GameResetted"));
	}

	[Fact]
	public void LoadingScreen()
	{
		// The current level and the checkpoint are both "12", and a level of that name is
		// registered as the load target.
		DataManager.SavedData.Progress.SetOrCreateCurrentLevel("12");
		DataManager.TempData.CheckPoint.Level = "12";
		Host.RegisterLevel("12", () => Scenes.Object("Level12"));
		Host.Load("loading");
		Host.Step(Frame);
		Loading loading = Find<Loading>("Loading");
		// The tip shown is one of loading.Tips, and level 12 gets the green background.
		Assert.Contains(loading.Text.text, loading.Tips);
		Assert.Equal("background-green", loading.Background.mainTexture.name);
		// The loading screen is still up at 6.3 s and hands over to "12" within another 0.3 s. By
		// then the checkpoint level is cleared and a file exists at Saved.
		Frames(6.3f);
		Assert.Equal("loading", Application.loadedLevelName);
		Frames(0.3f);
		Assert.Equal("12", Application.loadedLevelName);
		Assert.Equal(string.Empty, DataManager.TempData.CheckPoint.Level);
		Assert.True(File.Exists(Saved));
	}

	[Fact]
	public void LoadingGoesToGarageOrBack()
	{
		// With LoadGarage set, the "ending" level shows the red background and reaches Garage
		// within 5.6 s instead of loading the level.
		DataManager.SavedData.Progress.SetOrCreateCurrentLevel("ending");
		DataManager.TempData.LoadGarage = true;
		Host.Load("loading");
		Host.Step(Frame);
		Assert.Equal("background-red", Find<Loading>("Loading").Background.mainTexture.name);
		Frames(5.6f);
		Assert.Equal("Garage", Application.loadedLevelName);

		// PreviousLevel is set to Garage's index. With LoadGarage off and level "21" (blue
		// background), loading still ends on Garage and PreviousLevel is reset to 0.
		DataManager.TempData.LoadGarage = false;
		DataManager.TempData.PreviousLevel = Application.loadedLevel;
		DataManager.SavedData.Progress.SetOrCreateCurrentLevel("21");
		Host.Load("loading");
		Host.Step(Frame);
		Assert.Equal("background-blue", Find<Loading>("Loading").Background.mainTexture.name);
		Frames(6.6f);
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.Equal(0, DataManager.TempData.PreviousLevel);
	}
}

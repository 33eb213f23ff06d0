/*
 * Builds one scene of display helper components and checks each of them. These are the HD atlas
 * and font replacement on a tall screen, the FPS label, objects removed at start, particles and
 * gravity that follow visibility, the transform and controller extensions, and an object kept
 * across one scene load.
 */
using UnityEngine;
using Xunit;

public class DisplayTests : GameTest
{
	[Fact]
	public void DisplayHelpers()
	{
		// The three HD prefabs are registered under resource paths so the switcher can load them
		// by the names set on it below.
		Host.RegisterResource("Atlas/HD/atlas-hd", Host.Prefab("atlas-hd").AddComponent<UIAtlas>().gameObject);
		Host.RegisterResource("Atlas/HD/font-hd", Host.Prefab("font-hd").AddComponent<UIFont>().gameObject);
		Host.RegisterResource("Atlas/HD/numbers-hd", Host.Prefab("numbers-hd").AddComponent<UIFont>().gameObject);
		int height = Screen.height;
		// The 1536-pixel height holds only while the scene is built and finally restores it, so
		// the switcher must make its choice during the build: the replacement asserts run after
		// the restore.
		Screen.height = 1536;
		AtlasSwitcher atlas = null;
		try
		{
			Host.Build(() =>
			{
				Scenes.Add<HUDFPS>("FPS").Label = Scenes.Add<UILabel>("FPSLabel");
				Scenes.Add<DisableOnStart>("Decoration");
				// Heavy is limited to old mobile devices, so unlike Decoration it must still exist
				// after start.
				Scenes.Add<DisableOnStart>("Heavy").OnlyOldMobileDevices = true;
				Scenes.Add<EnableForPlatform>("Banner");
				Scenes.Add<DontDestroyOnLoad>("Music");
				Scenes.Add<ParticleSystem>("Smoke").gameObject.AddComponent<EmitOnlyIfVisible>().IsParticle = true;
				Scenes.Add<GravityOnVisible>("Crate");
				atlas = Scenes.Add<AtlasSwitcher>("Atlases");
				atlas.HDAtlasName = "atlas-hd";
				atlas.HDFontName = "font-hd";
				atlas.HDNumbersName = "numbers-hd";
				atlas.ReferenceAtlas = Scenes.Add<UIAtlas>("ReferenceAtlas");
				atlas.ReferenceFont = Scenes.Add<UIFont>("ReferenceFont");
				atlas.ReferenceNumbers = Scenes.Add<UIFont>("ReferenceNumbers");
				atlas.screenHeightLabel = Scenes.Add<UILabel>("HeightLabel");
			});
		}
		finally
		{
			Screen.height = height;
		}
		Assert.Equal("atlas-hd", atlas.ReferenceAtlas.replacement.name);
		Assert.Equal("font-hd", atlas.ReferenceFont.replacement.name);
		Assert.Equal("numbers-hd", atlas.ReferenceNumbers.replacement.name);
		Assert.Equal("1536", Find<UILabel>("HeightLabel").text);

		// After 0.55 seconds at the 1/30 step the label reads "30.00 FPS" in green.
		Frames(0.55f);
		Assert.Equal("30.00 FPS", Find<UILabel>("FPSLabel").text);
		Assert.Equal(Color.green, Find<UILabel>("FPSLabel").color);
		Assert.Null(GameObject.Find("Decoration"));
		Assert.NotNull(GameObject.Find("Heavy"));
		Assert.NotNull(GameObject.Find("Banner"));

		GameObject smoke = GameObject.Find("Smoke");
		smoke.SendMessage("OnBecameVisible");
		Assert.True(smoke.GetComponent<ParticleSystem>().isPlaying);
		smoke.SendMessage("OnBecameInvisible");
		Assert.False(smoke.GetComponent<ParticleSystem>().isPlaying);
		GameObject crate = GameObject.Find("Crate");
		crate.SendMessage("OnBecameInvisible");
		Assert.False(crate.GetComponent<Rigidbody>().useGravity);
		crate.SendMessage("OnBecameVisible");
		Assert.True(crate.GetComponent<Rigidbody>().useGravity);

		// ResetZ zeroes only z: (1, 2, 3) becomes (1, 2, 0).
		crate.transform.position = new Vector3(1, 2, 3);
		crate.transform.ResetZ();
		Assert.Equal(new Vector3(1, 2, 0), crate.transform.position);
		CharacterController controller = crate.AddComponent<CharacterController>();
		controller.ChangeShape(new Vector3(0, 1, 0), 3, 0.25f);
		Assert.Equal(3f, controller.height);
		Assert.Equal(0.25f, controller.radius);

		// Loading "loading" keeps Music and drops Crate; the following Menu load is expected to
		// remove Music as well.
		Host.Load("loading");
		Host.Step(Frame);
		Assert.NotNull(GameObject.Find("Music"));
		Assert.Null(GameObject.Find("Crate"));
		Host.Load("Menu");
		Host.Step(Frame);
		Assert.Null(GameObject.Find("Music"));
	}
}

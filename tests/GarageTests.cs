/*
 * Checks the garage screen, where bonus points from the save are spread across upgrade rows.
 * LoadGarage writes the point pool and the running level into the save before loading the scene,
 * so the menu's labels start from them. The tests cover spending and refunding, the row limits,
 * the armor pieces shown per level, the reset animation, leaving the garage, and the camera and
 * the drag rotation.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>
	/// Points is the whole pool; the menu shows what is left after the rows already bought, as two
	/// digits.
	/// </summary>
	static GarageMenu LoadGarage(int points, int running)
	{
		DataManager.SavedData.Bonus.Points = points;
		DataManager.SavedData.Bonus.Running = running;
		Host.Load("Garage");
		Host.Step(Frame);
		return Find<GarageMenu>("GarageMenu");
	}

	[Fact]
	public void Garage()
	{
		// A pool of 6 with 2 spent on running leaves "04".
		GarageMenu menu = LoadGarage(6, 2);
		Assert.Equal("04", menu.PointsLeftLabel.text);
		Assert.Equal("02", menu.Running.Label.text);
		Assert.True(Find<Renderer>("Boots1").enabled);

		// Two more running steps give 4 in running and 6 - 4 = 2 left, and the boots model moves
		// from Boots1 to Boots2.
		Touches.Tap(menu.Running.IncrementButton);
		Touches.Tap(menu.Running.IncrementButton);
		Assert.Equal(4, DataManager.SavedData.Bonus.Running);
		Assert.Equal("02", menu.PointsLeftLabel.text);
		Assert.False(Find<Renderer>("Boots1").enabled);
		Assert.True(Find<Renderer>("Boots2").enabled);

		// Reset puts every point back into the pool, counts GaragePointsResetted and plays
		// tuning_delusion, which gives way to idle01 within about a second.
		Touches.Tap(menu.ResetButton);
		Assert.Equal(0, DataManager.SavedData.Bonus.Running);
		Assert.Equal("06", menu.PointsLeftLabel.text);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("GaragePointsResetted"));
		Assert.True(Find<Animation>("GarageGirl").IsPlaying("tuning_delusion"));
		Frames(1.1f);
		Assert.True(Find<Animation>("GarageGirl").IsPlaying("idle01"));

		Touches.Tap(menu.SlowTime.IncrementButton);
		// Continue stores the one SlowTime step as Bonus.Bullet, hides the button and enables
		// GarageCamera; the board comes down and the loading scene follows within about four
		// seconds.
		Touches.Tap(menu.ContinueButton);
		Assert.Equal(1, DataManager.SavedData.Bonus.Bullet);
		Assert.Equal(1, DataManager.SavedData.Statistics.GetStat("GarageUsed"));
		Assert.False(menu.ContinueButton.activeSelf);
		Assert.True(Find<GarageCamera>("Main Camera").enabled);
		Frames(1.1f);
		Assert.True(Find<Animation>("Board").IsPlaying("garage board down"));
		Frames(3);
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void PointsStayWithinThePoolAndTheRowLimit()
	{
		GarageMenu menu = LoadGarage(20, 0);
		// With a limit of 3, five taps stop at 3 jumping. Twenty rolling taps stop at 15 though 17
		// points remain, leaving 20 - 3 - 15 = 2, so only two of the three quickness taps land and
		// the pool reads "00". Taps below 0 leave it at 0.
		menu.Jumping.Limit = 3;
		for (int i = 0; i < 5; i++)
			Touches.Tap(menu.Jumping.IncrementButton);
		Assert.Equal(3, DataManager.SavedData.Bonus.Jumping);
		for (int i = 0; i < 20; i++)
			Touches.Tap(menu.Rolling.IncrementButton);
		Assert.Equal(15, DataManager.SavedData.Bonus.Rolling);
		Assert.Equal("02", menu.PointsLeftLabel.text);
		Touches.Tap(menu.Quickness.IncrementButton);
		Touches.Tap(menu.Quickness.IncrementButton);
		Touches.Tap(menu.Quickness.IncrementButton);
		Assert.Equal(2, DataManager.SavedData.Bonus.Quickness);
		Assert.Equal("00", menu.PointsLeftLabel.text);
		Touches.Tap(menu.Quickness.DecreaseButton);
		Touches.Tap(menu.Quickness.DecreaseButton);
		Touches.Tap(menu.Quickness.DecreaseButton);
		Assert.Equal(0, DataManager.SavedData.Bonus.Quickness);
	}

	[Fact]
	public void ArmorPiecesFollowThePoints()
	{
		GarageMenu menu = LoadGarage(20, 0);
		// Helmets follow the rolling level one at a time: none at 0 and 1, Helmet1 at 2 and 3,
		// Helmet2 at 4 and 5, Helmet3 at 6 and 7, and Helmet4 at 8.
		string[] shown = { "", "", "Helmet1", "Helmet1", "Helmet2", "Helmet2", "Helmet3", "Helmet3", "Helmet4" };
		for (int points = 0; points <= 8; points++)
		{
			foreach (string piece in new[] { "Helmet1", "Helmet2", "Helmet3", "Helmet4" })
				Assert.Equal(piece == shown[points], Find<Renderer>(piece).enabled);
			Touches.Tap(menu.Rolling.IncrementButton);
		}
		ArmorManager armor = menu.ARManager;
		// ShowHiddenArmor hides and shows the current piece, but after DisableArmor it no longer
		// shows it.
		armor.ShowHiddenArmor(false);
		Assert.False(Find<Renderer>("Helmet4").enabled);
		armor.ShowHiddenArmor(true);
		Assert.True(Find<Renderer>("Helmet4").enabled);
		armor.DisableArmor();
		armor.ShowHiddenArmor(true);
		Assert.False(Find<Renderer>("Helmet4").enabled);
	}

	[Fact]
	public void GarageCameraAndDragSpin()
	{
		LoadGarage(0, 0);
		GameObject girl = GameObject.Find("GarageGirl");
		// A 90-unit horizontal drag is expected to turn the girl 45 degrees, putting her right
		// vector at about 0.707 in both x and z, and to clear the touch's click notification.
		girl.SendMessage("OnDrag", new Vector2(90, 0));
		Assert.Equal(UICamera.ClickNotification.None, UICamera.currentTouch.clickNotification);
		Vector3 facing = girl.transform.rotation * Vector3.right;
		Assert.Equal(0.707f, facing.x, 2);
		Assert.Equal(0.707f, facing.z, 2);

		GarageCamera cam = Find<GarageCamera>("Main Camera");
		cam.enabled = true;
		// One second after the girl moves to x = 10, the camera is part way there with y held at
		// 3; ten seconds later it has reached x = 10.
		girl.transform.position = new Vector3(10, 0, 0);
		Frames(1);
		Assert.InRange(cam.transform.position.x, 1, 9.9f);
		Assert.Equal(3f, cam.transform.position.y);
		Frames(10);
		Assert.Equal(10f, cam.transform.position.x, 1);
	}
}

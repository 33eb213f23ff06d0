/*
 * Records the press through the base class, then starts player bullet time once the level has
 * started; this runs on both press and release.
 */
using UnityEngine;

public class BulletButton : MobileButtonBase 
{

	protected override void OnPress (bool state)
	{
		base.OnPress (state);
		if(Managers.Level.Started)
		{
			Managers.Bullet.StartPlayerBulletTime();
		}
	}

}

/*
 * When signalled, runs the bullet-time coroutine for Seconds at the given Slowness.
 */
using UnityEngine;

public class BulletTime : SignalBase 
{
	public float Seconds = 1.5f;
	public float Slowness = 0.7f;
	
	protected override void Execute ()
	{
		StartCoroutine(Managers.Bullet.StartBulletTime(Seconds, Slowness, false));
	}
}

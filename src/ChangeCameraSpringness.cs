using UnityEngine;

/// <summary>
/// Used in living room where camera needs to get nice a bouncy impact
/// </summary>
public class ChangeCameraSpringness : SignalBase 
{
	public Vector2 Springness;
	public float Seconds;

	protected override void Execute ()
	{
		// A Seconds value above zero applies Springness for that long. Otherwise fixed values are
		// used and Springness is ignored.
		if (Seconds > 0)
			StartCoroutine(Managers.Cache.MainCamera.ChangeSpringnessForSeconds(Springness.x, Springness.y, Seconds));
		else
			Managers.Cache.MainCamera.ChangeSpringness(0.01f, 0.4f);
	}
}

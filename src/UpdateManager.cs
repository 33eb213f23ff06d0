using UnityEngine;

/// <summary>
/// Removes objects after a delay.
/// </summary>
public static class UpdateManager
{
	public static void AddDestroy( GameObject obj, float seconds )
	{
		Object.Destroy( obj, seconds );
	}
}

using System.Collections;
using UnityEngine;

/// <summary>
/// The main camera's script: follows the player through the level at its starting distance, with a
/// spring on each axis (the share of the gap closed each frame).
/// </summary>
public class FollowCamera : MonoBehaviour
{
	public Transform Target;
	public Vector2 Springness = new Vector2(0.1f, 0.45f);
	
	Vector3 offset;
	
	void Start ()
	{
		if (Target == null)
			Target = Managers.Cache.Player.transform;
		offset = transform.position - Target.position;
	}
	
	void LateUpdate ()
	{
		Vector3 desired = Target.position + offset;
		Vector3 position = transform.position;
		position.x = Mathf.Lerp(position.x, desired.x, Springness.x);
		position.y = Mathf.Lerp(position.y, desired.y, Springness.y);
		position.z = desired.z;
		transform.position = position;
	}
	
	public void ChangeSpringness (float x, float y)
	{
		Springness = new Vector2(x, y);
	}
	
	/// <summary>
	/// Sets the springs for that many seconds, then restores the previous ones.
	/// </summary>
	public IEnumerator ChangeSpringnessForSeconds (float x, float y, float seconds)
	{
		Vector2 previous = Springness;
		ChangeSpringness(x, y);
		yield return new WaitForSeconds(seconds);
		Springness = previous;
	}
	
	/// <summary>
	/// Follows another target, with those springs for that many seconds.
	/// </summary>
	public void ChangeTargetWithSpring (Transform target, float x, float y, float seconds)
	{
		Target = target;
		StartCoroutine(ChangeSpringnessForSeconds(x, y, seconds));
	}
	
	/// <summary>
	/// Puts the camera at once where it would follow a target at position.
	/// </summary>
	public void MoveCamera (Vector3 position)
	{
		transform.position = position + offset;
	}
	
	public void Shake (Vector3 power, float seconds)
	{
		iTween.ShakePosition(gameObject, power, seconds);
	}
}

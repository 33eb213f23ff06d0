// Replacement for NGUI: plays the target's clip forward, or back with a negative speed.
using UnityEngine;

public class UIButtonPlayAnimation : MonoBehaviour
{
	public Animation target;
	public string clipName;

	public void Play(bool forward)
	{
		AnimationState state = target[clipName];
		state.speed = Mathf.Abs(state.speed) * (forward ? 1f : -1f);
		target.Play(clipName);
	}
}

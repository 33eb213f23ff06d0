// Replacement for NGUI: the base of the tweens. A tween moves its factor from 0 to 1 (forward) or
// back over duration seconds of real time, so it plays while the game is paused; at the end it
// sends callWhenFinished to eventReceiver.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float factor;
	float direction = 1f;
	bool playing;
	float lastTime;

	public void Play(bool forward)
	{
		direction = forward ? 1f : -1f;
		playing = true;
		lastTime = Time.realtimeSinceStartup;
	}

	/// <summary>
	/// Rewinds to the start of the direction last played.
	/// </summary>
	public void Reset()
	{
		factor = direction < 0f ? 1f : 0f;
		Sample(factor);
	}

	/// <summary>
	/// Plays forward from the start, back from anywhere else.
	/// </summary>
	public void Toggle()
	{
		Play(factor <= 0f);
	}

	void Update()
	{
		if (!playing) return;
		float now = Time.realtimeSinceStartup;
		factor = Mathf.Clamp01(factor + direction * (now - lastTime) / Mathf.Max(duration, 0.0001f));
		lastTime = now;
		Sample(factor);
		if (factor == (direction > 0f ? 1f : 0f))
		{
			playing = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
		}
	}

	protected abstract void Sample(float factor);
}

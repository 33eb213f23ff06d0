using UnityEngine;

/// <summary>
/// This script animates dynamic object (most likely animator on slegehammer) with player's collision
/// </summary>
public class AnimateOnTrigger : MonoBehaviour 
{	
	public Animation Target;
	public WrapMode Wrap;
	public string AnimationName;
	public bool CrossFade;

	void Start ()
	{
		// Falls back to this object's animation. The wrap mode is set once here, not on each
		// trigger.
		if (!Target)
			Target = animation;

		Target[AnimationName].wrapMode = Wrap;
	}

	protected void OnTriggerEnter ()
	{
		// Any collider entering restarts the animation, not only the player.
		if (CrossFade)
		{
			Target.CrossFade(AnimationName);
		}
		else
		{
			Target.Play(AnimationName);
		}
	}
}

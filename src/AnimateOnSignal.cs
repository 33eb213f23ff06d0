/*
 * Plays a named clip when signalled, on Target if one is assigned, otherwise on this object's own
 * Animation component.
 */
using UnityEngine;

/// <summary>
/// This script animates target object on signal
/// </summary>
public class AnimateOnSignal : SignalBase 
{	
	public Animation Target;
	public WrapMode Wrap;
	public string AnimationName;
	public bool CrossFade;

	protected override void Execute ()
	{
		if (Target)
		{
			Target[AnimationName].wrapMode = Wrap;
			
			if (CrossFade)
			{
				Target.CrossFade(AnimationName);
			}
			else
			{
				Target.Play(AnimationName);
			}
		}
		else
		{
			// Without Target, the clip always plays directly here; CrossFade is ignored on this
			// branch.
			animation[AnimationName].wrapMode = Wrap;
			animation.Play(AnimationName);
		}
	}
}

/*
 * A lever that, at most once per switchInterval, plays the next of its own animations and the next
 * of its target's animations, then runs the base touch. Each list cycles from its last clip back
 * to the first.
 */
using UnityEngine;

[AddComponentMenu("Triggers/Items/Item Switch")]
public class ItemSwitch : Item
{
    [SerializeField]
    protected float switchInterval = 0.5f;

    [SerializeField]
    protected string[] switchAnimations;
    [SerializeField]
    protected GameObject switchTarget;
    [SerializeField]
    protected string[] targetAnimations;

    private float openCloseDelay = 0;
    private int switchAnimIndex = 0;
    private int targetAnimIndex = 0;

    protected override void DoTouch()
    {
        // With switchInterval 0.5, a touch at time 3.0 sets the next allowed time to 3.5, so a
        // touch at 3.4 is ignored.
        if (Time.time > openCloseDelay)
        {
            openCloseDelay = Time.time + switchInterval;

            // animate switch/lever
            if (switchAnimations.Length > 0)
                animation.CrossFade(switchAnimations[switchAnimIndex]);

            // animate target when touching has occurred
            if (targetAnimations.Length > 0)
                switchTarget.animation.CrossFade(targetAnimations[targetAnimIndex]);

            // increment animation index
            switchAnimIndex++;
            targetAnimIndex++;

            // pool animation index
            if (switchAnimIndex == switchAnimations.Length)
                switchAnimIndex = 0;
            if (targetAnimIndex == targetAnimations.Length)
                targetAnimIndex = 0;

            // customizable
            base.DoTouch();
        }
    }    
}

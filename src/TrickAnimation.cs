/*
 * Signal handler that plays a given clip on the player's cached Animation when executed. It adds
 * the clip first if missing, sets its speed, and either cross-fades or plays it, optionally after
 * stopping all other animations. A clip named rolling also shows the player's ball effect, which
 * Completed hides again.
 */
using UnityEngine;
public class TrickAnimation : SignalBase {
    public AnimationClip animationClip;

    public float animationSpeed;
    public bool crossFade;
    public bool stopPrevious;

    string animationName;
    Animation cachedAnimation;

    void Start()
    {
        // These references are taken in Start, so Execute relies on Start having run first.
        cachedAnimation = Managers.Cache.Player.CachedAnimation;
        animationName = animationClip.name;
    }

    protected override void Execute() {
        if (animationName == "rolling")
        {
            Managers.Cache.Player.Effects.ShowBall(true);
        }
        // Adding the clip under its own name lets the lookups by animationName below succeed.
        if (cachedAnimation[animationName] == null)
            cachedAnimation.AddClip(animationClip, animationName);   
            
        cachedAnimation[animationName].speed = animationSpeed;
        
        if (crossFade) {
            if (stopPrevious)
                cachedAnimation.Stop();
            cachedAnimation.CrossFade(animationName);
        } else {
            if (stopPrevious)
                cachedAnimation.Stop();
            cachedAnimation.Play(animationName);
        }
    }

    /// <summary>
    /// TrickPath sends a Completed message to its own object when its move ends, and that message
    /// reaches this method when both components share an object.
    /// </summary>
    void Completed()
    {
        if (animationName == "rolling")
        {
            Managers.Cache.Player.Effects.ShowBall(false);
        }
    }
}

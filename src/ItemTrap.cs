/*
 * A one-shot trap: the first touch plays its animation and runs the base touch, after
 * delayInterval seconds when that is above zero, and later touches do nothing.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Triggers/Items/Item Trap")]
public class ItemTrap : Item
{
    [SerializeField]
    protected float delayInterval = 0.5f;
    private bool fired;

    protected override void DoTouch()
    {
        if (!fired)
        {
            // This is set before the delay starts, so touches during the wait are ignored too.
            fired = true;
            if (delayInterval > 0)
                StartCoroutine(ExecuteDelayed());
            else
            {
                animation.Play();
                base.DoTouch();
            }
        }
    }

    private IEnumerator ExecuteDelayed()
    {
        yield return new WaitForSeconds(delayInterval);
        animation.Play();

        // customizable
        base.DoTouch();
    }       
}

/*
 * An item that must be touched a set number of times. Each touch lowers the counter and can show
 * it as the item's message, and at zero the item spawns an explosion and destroys itself.
 */
using UnityEngine;

[AddComponentMenu("Triggers/Items/Item Multi Touch")]
public class ItemMultiTouch : Item
{
    [SerializeField]
    private int requiredTouches;
    [SerializeField]
    private bool showTouches;

    [SerializeField]
    private GameObject explosion;

    private bool fired;

    protected override void OnPress(bool pressed)
    {
        if (!fired && pressed)
            base.OnPress(pressed);
    }

    protected override void DoTouch()
    {
        RequiredTouches--;
        base.DoTouch();
    }

    public virtual int RequiredTouches
    {
        get { return requiredTouches; }
        set
        {
            // The assigned value is ignored and the field drops by one, so RequiredTouches-- in
            // DoTouch lowers it by exactly one. Starting from 3, three touches reach 0.
            requiredTouches--;
            if (showTouches)
                Data.Message = requiredTouches.ToString();
            if (requiredTouches <= 0)
            {
                fired = true;
                Instantiate(explosion, transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
    }
}

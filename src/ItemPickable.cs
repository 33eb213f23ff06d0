/*
 * Runs the base touch behaviour, then removes this item from the scene.
 */
using UnityEngine;

[AddComponentMenu("Triggers/Items/Item Pickable")]
public class ItemPickable : Item
{
    protected override void DoTouch()
    {
        base.DoTouch();
        Destroy(gameObject);
    }
}

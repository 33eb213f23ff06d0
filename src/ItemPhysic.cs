/*
 * Each touch pushes Target along Direction scaled by power, and this object's own rigidbody gets
 * gravity only once it becomes visible.
 */
using UnityEngine;

[AddComponentMenu("Triggers/Items/Item Physic")]
public class ItemPhysic : Item
{
    public Rigidbody Target;
    public Vector3 Direction;

    public int power = 5;
    
    protected override void DoTouch()
    {
        Target.AddForce(Direction * power);
        base.DoTouch();
    }

    public void OnBecameVisible()
    {
        rigidbody.useGravity = true;
    }
}

/*
 * Abstract base for trigger zones. Start forces the collider into trigger mode, and the gizmo
 * methods draw the collider's world bounds as a sphere or a box, in ZoneColor normally and in
 * SelectedColor when selected. Subclasses can override these virtual methods.
 */
using System;
using UnityEngine;
public abstract class TriggerArea : MonoBehaviour {
    public Color ZoneColor = Color.green;
    public Color SelectedColor = Color.green;
    public TriggerAreaType Type = TriggerAreaType.Box;
      
    // Use this for initialization
    protected virtual void Start () {
        collider.isTrigger = true;
    }
    
    public virtual void OnDrawGizmos()
    {
        Gizmos.color = ZoneColor;
        if (Type == TriggerAreaType.Sphere)
        {
            // The radius is half the bounds height, so a collider 4 units tall draws a sphere of
            // radius 2 whatever its width.
            Gizmos.DrawSphere(collider.bounds.center, collider.bounds.size.y/2);                                         
        }
        else if (Type == TriggerAreaType.Box)
        {
            Gizmos.DrawCube(collider.bounds.center, collider.bounds.size);                   
        }
    }
 
    /// <summary>
    /// A Type that is neither Sphere nor Box draws nothing here or in OnDrawGizmos.
    /// </summary>
    public virtual void OnDrawGizmosSelected()
    {
        Gizmos.color = SelectedColor;
        if (Type == TriggerAreaType.Sphere)
        {
            Gizmos.DrawSphere(collider.bounds.center, collider.bounds.size.y/2);                                         
        }
        else if (Type == TriggerAreaType.Box)
        {
            Gizmos.DrawCube(collider.bounds.center, collider.bounds.size);                   
        }
    }
}

/*
 * Extension that moves a transform onto the world z = 0 plane and keeps its x and y.
 */
using UnityEngine;

public static class TransformExtensions
{
   public static void ResetZ(this Transform transform)
   {
       Vector3 pos = transform.position;
       pos.z = 0.0f;
       transform.position = pos;
   }
}

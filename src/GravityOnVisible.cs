/*
 * Turns gravity on for the rigidbody while a camera sees its renderer and off when none does.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class GravityOnVisible : MonoBehaviour
{
	void OnBecameVisible()
	{
		rigidbody.useGravity = true;
	}
	
    void OnBecameInvisible()
    {
        rigidbody.useGravity = false;
    }
}

/*
 * Each LateUpdate eases the camera's x toward Target's x with SmoothDamp over about 1.5 seconds.
 * The y and z values stay as they were read in Start.
 */
using UnityEngine;

public class GarageCamera : MonoBehaviour
{
	public Transform Target;
	
	Transform thisTransform;
	
	Vector2 velocity;
	Vector3 newPosition;
	
	void Start()
	{
		thisTransform = transform;
		newPosition = thisTransform.position;
	}
	
	void LateUpdate()
	{
		// SmoothDamp keeps its speed in velocity.x between frames, so the motion eases in and out
		// instead of snapping.
		newPosition.x = Mathf.SmoothDamp( thisTransform.position.x, Target.position.x, ref velocity.x, 1.5f );
		
		thisTransform.position = newPosition;
	}
}

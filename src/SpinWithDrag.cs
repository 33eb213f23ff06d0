/*
 * Turns a transform about the Y axis as the user drags horizontally.
 */
using UnityEngine;

// Rotate the local transforma according to the horizontal drag motion.
[AddComponentMenu("NGUI/Examples/Spin With Mouse")]
public class SpinWithDrag : MonoBehaviour
{
	public Transform target;
	Transform mTrans;
	public float speed = 1f;

	void Start () { mTrans = transform; }

	void OnDrag (Vector2 delta)
	{
		// Clearing the notification keeps the drag from also counting as a click.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;
		
		if (target != null)
		{
			// Multiplying on the left turns it in parent space; for example, delta.x 10 at speed 1
			// turns it -5 degrees.
			target.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * target.localRotation;
		}
		else
		{
			mTrans.localRotation = Quaternion.Euler(0f, -0.5f * delta.x * speed, 0f) * mTrans.localRotation;
		}
	}
}

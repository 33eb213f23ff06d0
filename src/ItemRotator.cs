/*
 * Spins the object each frame by Rotation times Speed in degrees per second, and stops updating
 * while no camera sees it.
 */
using UnityEngine;

public class ItemRotator : MonoBehaviour
{
    private Transform _cachedTransform;
    public Vector3 Rotation = new Vector3(0, 0, 1f);
    public float Speed = 2f;

    public void Start()
    {
         _cachedTransform = transform;
    }

    private void Update()
    {
        _cachedTransform.Rotate(Rotation * Speed * Time.deltaTime);
    }

    private void OnBecameInvisible()
    {
        enabled = false;
    }

    private void OnBecameVisible()
    {
        enabled = true;
    }
}

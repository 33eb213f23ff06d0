/*
 * Kills the player on contact and handles trigger overlaps and solid collisions the same way. When
 * the other object is tagged Player or is on layer 8, it can fire OnSignal on itself first, then
 * sends PlayerDead with this object's name, and can shake the main camera. Start makes the
 * collider solid when Solid is set, so contacts arrive through OnCollisionEnter instead of
 * OnTriggerEnter.
 */
using UnityEngine;

public class DeathTrigger : MonoBehaviour {
    public bool Solid;
    public bool SendSignal;
    
    public bool ShakeScreen;
    
    public bool ExplodeOnHit;
    public GameObject Explosion;
    
    // Use this for initialization
    void Start () {
        if (Solid)
            collider.isTrigger = false;
    }
    
     void    OnTriggerEnter( Collider hit ){
        if (hit.CompareTag("Player") || hit.gameObject.layer == 8)
        {            
            if (SendSignal) 
                gameObject.SendMessage("OnSignal", SendMessageOptions.DontRequireReceiver);

            // The receiver gets this object's name as the message argument, and no receiver is
            // required.
            hit.SendMessage("PlayerDead", gameObject.name, SendMessageOptions.DontRequireReceiver);
    
            if (ShakeScreen)
                iTween.ShakePosition(Camera.mainCamera.gameObject, new Vector3(2, 2, 2), 1);
        } 
        
        // This check is outside the player test, so any overlapping collider spawns Explosion and
        // destroys this object.
        if (ExplodeOnHit)
        {
            Instantiate(Explosion, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
    
     void OnCollisionEnter( Collision hit ) {
        if (hit.gameObject.CompareTag("Player") || hit.gameObject.layer == 8) {
            
            if (SendSignal) 
                gameObject.SendMessage("OnSignal", SendMessageOptions.DontRequireReceiver);
  
            hit.gameObject.SendMessage("PlayerDead", gameObject.name, SendMessageOptions.DontRequireReceiver);
            
            if (ShakeScreen)
                iTween.ShakePosition(Camera.mainCamera.gameObject, new Vector3(2, 2, 2), 1);
        }
        
        if (ExplodeOnHit)
        {
            // The explosion appears at the first contact point with no rotation, unlike the
            // trigger path, which uses this object's position and rotation.
            Instantiate(Explosion, hit.contacts[0].point, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}

/*
 * While IsParticle is set, plays the particle system when a camera sees the renderer and stops it
 * when none does.
 */
using UnityEngine;

public class EmitOnlyIfVisible : MonoBehaviour {
    public bool IsParticle;
    
    void OnBecameVisible()
    {
        Debug.Log("gni");
        if (IsParticle)
            particleSystem.Play();
    }
    
    void OnBecameInvisible()
    {
        if (IsParticle)
            particleSystem.Stop();   
    }
    
    void Update()
    {
        Debug.Log(particleSystem.isPlaying);
    }
}

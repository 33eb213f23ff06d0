/*
 * Sets the playback speed of one named animation clip on Awake, raising it by the saved Quickness
 * bonus when Quickable is set.
 */
using UnityEngine;

public class AnimationQuicker : MonoBehaviour {
    public string AnimationName;
    public float Speed = 2;
    public bool Quickable;
    float quicknedSpeed;
    
	// Use this for initialization
	void Awake () {
        // Each Quickness point adds 0.2, so Speed 2 with Quickness 3 gives 2.6.
        quicknedSpeed = Speed + DataManager.SavedData.Bonus.Quickness * 0.2f;
        if (!Quickable)
            animation[AnimationName].speed = Speed;
        else
            animation[AnimationName].speed = quicknedSpeed; 
	}
}

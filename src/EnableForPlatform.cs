using UnityEngine;

public class EnableForPlatform : MonoBehaviour {
    public bool iPhone5;
    
	// Use this for initialization
	void Start () {
        // With iPhone5 set nothing changes. Otherwise the object is set active.
        if (!iPhone5)
            gameObject.SetActive(true);
	}
}

using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{
    // scene name at which this object is destroyed
	public string SceneToStop = "Menu";
	
	void Awake ()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// Checked every frame, so the object is destroyed on the first frame of SceneToStop.
	/// </summary>
	void Update ()
	{
		if (Application.loadedLevelName == SceneToStop)
			Destroy(gameObject);
	}
}

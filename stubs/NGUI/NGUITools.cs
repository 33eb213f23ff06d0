// Replacement for NGUI: helpers to show and hide objects, add a prefab's copy under a parent and
// play an interface sound.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		return go;
	}

	/// <summary>
	/// Plays the clip once on the main camera's audio source, added when missing.
	/// </summary>
	public static AudioSource PlaySound(AudioClip clip)
	{
		Camera cam = Camera.mainCamera;
		if (clip == null || cam == null) return null;
		AudioSource source = cam.GetComponent<AudioSource>() ?? cam.gameObject.AddComponent<AudioSource>();
		source.PlayOneShot(clip, 1f);
		return source;
	}
}

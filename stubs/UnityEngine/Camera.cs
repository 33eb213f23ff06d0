// Stand-in for the Unity engine: a camera; the main one is the camera tagged MainCamera. Nothing
// is drawn.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera mainCamera
        {
            get
            {
                foreach (GameObject go in Host.SceneObjects())
                    if (go.CompareTag("MainCamera") && go.activeInHierarchy && go.GetComponent<Camera>() != null)
                        return go.GetComponent<Camera>();
                return null;
            }
        }
    }
}

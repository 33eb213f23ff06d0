using UnityEngine;

public class DisableIfLevel : MonoBehaviour {
    public string Level;
    
    void Start()
    {
        // Hides the object once the current level is Level and has a score above zero.
        if (DataManager.SavedData.Progress.CurrentLevel != null &&
            DataManager.SavedData.Progress.CurrentLevel.Name == Level &&
            DataManager.SavedData.Progress.CurrentLevel.Score > 0)   
            gameObject.SetActive(false);
    }
}

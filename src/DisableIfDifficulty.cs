/*
 * Deactivates its object at Start when the saved difficulty option equals the difficulty field.
 */
using UnityEngine;

public class DisableIfDifficulty : MonoBehaviour {
    public int difficulty = 2;
    
    void Start()
    {
        if (DataManager.SavedData.Options.Difficulty == difficulty)
            gameObject.SetActive(false);
    }
}

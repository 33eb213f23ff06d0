/*
 * Subscribes to the static Player.Respawned event while alive and, on each respawn, hides Target,
 * shows it or plays its animation, as Action selects.
 */
using UnityEngine;

public class HideOnRespawn : MonoBehaviour {
    public ActionType Action;
    public GameObject Target;

    void Awake()
    {
        Player.Respawned += OnRespawn;
    }

    void OnRespawn()
    {
        if (Action == ActionType.Hide)
            Target.SetActive(false);
        else if (Action == ActionType.Show)
            Target.SetActive(true);
        else if (Action == ActionType.Animate)
            Target.animation.Play();
    }

    void OnDestroy()
    {
        // Unsubscribing stops the static event from calling back into a destroyed component.
        Player.Respawned -= OnRespawn;

    }

}

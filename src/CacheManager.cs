/*
 * Finds the player, the optional Elicopter and the main camera's FollowCamera once in Awake, so
 * other scripts can read them through read-only properties from their Start onward.
 */
using UnityEngine;

// Cache some objects that will need along the game. 
public class CacheManager : MonoBehaviour
{
    #region Private Fields
    private Player player;
    private Elicopter elicopter;
    private FollowCamera mainCamera;
    #endregion

    #region Public Properties

    public Player Player { get { return player; } }
    public Elicopter Elicopter { get { return elicopter; } }
    public FollowCamera MainCamera { get { return mainCamera; } }

    #endregion

    #region Monobehaviour Events

    public void Awake()
    {
        player = GameObject.Find("Player").GetComponent<Player>();        
        // Elicopter stays null when the scene has no object with that name, while the Player
        // object must exist.
        var elicopterGO = GameObject.Find("Elicopter");
        if (elicopterGO != null)
            elicopter = elicopterGO.GetComponent<Elicopter>();
        mainCamera = Camera.mainCamera.GetComponent<FollowCamera>();
    }
    #endregion
}

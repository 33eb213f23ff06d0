/*
 * Finds the roll, jump and bullet buttons once in Start and lets other code switch all three on or
 * off together through EnableInput.
 */
using UnityEngine;

public class InputManager : MonoBehaviour
{
    #region Private Fields

    [HideInInspector] 
    public IGameplayButton Button1;
    [HideInInspector] 
    public IGameplayButton Button2;
    [HideInInspector] 
    public IGameplayButton Button3;
    
    private Touch touch;
    private RaycastHit hit;
    private GameObject cachedHit;
    private Ray ray;
    #endregion

    #region MonoBehaviour Events

    private void Start()
    {
        // FindObjectOfType returns null when no such component is in the scene, which leaves that
        // button null, and EnableInput would then throw on it.
        Button1 = FindObjectOfType(typeof(RollButton)) as RollButton;
        Button2 = FindObjectOfType(typeof(JumpButton)) as JumpButton;
        Button3 = FindObjectOfType(typeof(BulletButton)) as BulletButton;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Enables the input (buttons).
    /// </summary>
    /// <param name="enable">if set to <c>true</c> enable the input.</param>
    public void EnableInput(bool enable = true)
    {
        // Calling EnableInput before Start has run reaches buttons that are not yet set.
        if (enable)
        {
            Button1.Enable();
            Button2.Enable();
            Button3.Enable();
        }
        else
        {
            Button1.Disable();
            Button2.Disable();
            Button3.Disable();
        }
    }

    #endregion
} 

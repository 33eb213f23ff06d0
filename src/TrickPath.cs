/*
 * Signal handler that moves the player along PathNodes with iTween over Length seconds at linear
 * easing, with the player's state machine in the trick state meanwhile. When the tween ends,
 * iTween calls OnComplete on this object. OnComplete returns the player to running or falling, or
 * to the cutscene state for cutscenes, restores armor hidden at the start, and sends Completed to
 * the object's other components. OnStart, Move and OnComplete are virtual so subclasses can change
 * each step.
 */
using System.Collections;
using UnityEngine;

public class TrickPath : SignalBase {
    public float Length = 1.5f;
    public bool IsCutscene;
    public bool MoveToPath;
    public bool HideArmor;
    public Transform[] PathNodes = new Transform[3];

    GameObject cachedGameObject;
    
    void Start()
    {
        cachedGameObject = gameObject;
    }

    protected override void Execute() {
        OnStart();
        Move();
    }
    
    protected virtual void Move()
    {
        GameObject player = Managers.Cache.Player.CachedGameObject;
               
        Hashtable props = new Hashtable();
        props.Add("path", PathNodes);
        props.Add("movetopath", MoveToPath);
        props.Add("time", Length);
        // iTween calls OnComplete by name on oncompletetarget, so renaming the method or changing
        // the target would stop the player leaving the trick state.
        props.Add("oncomplete", "OnComplete");
        props.Add("oncompletetarget", cachedGameObject);
        props.Add("easetype", iTween.EaseType.linear);

        iTween.MoveTo(player, props);
    }
    
    protected virtual void OnStart()
    {      
        if (HideArmor)
            Managers.Cache.Player.Armor.ShowHiddenArmor(false);

        // This runs before Move starts the tween, so the trick state is active for the whole path.
        Managers.Cache.Player.SM.ChangeState(PlayerTrickState.Instance);
    }
    
    
    protected virtual void OnComplete()
    {
        if (!IsCutscene)
        {
            // Grounding is checked only when the path ends, and it decides whether play resumes in
            // running or falling.
            if (Managers.Cache.Player.IsGrounded) 
                Managers.Cache.Player.SM.ChangeState(PlayerRunningState.Instance);
            
            else 
                Managers.Cache.Player.SM.ChangeState(PlayerFallingState.Instance);
        }
        else
        {
            Managers.Cache.Player.SM.ChangeState(PlayerCutsceneState.Instance);
        }
    
        if (HideArmor)
            Managers.Cache.Player.Armor.ShowHiddenArmor(true);
        
        SendMessage("Completed", SendMessageOptions.DontRequireReceiver);
    }
    
    protected virtual void OnDrawGizmos()
    {
        // Draws the node path in the scene view so it can be laid out in the editor.
        iTween.DrawPath(PathNodes);
    }
}

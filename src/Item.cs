/*
 * Handles an interactive item that reports screen touches and trigger entries, depending on its
 * InteractionType. InteractiveItemArgs holds the points, message, size and lifetime set in the
 * inspector, while its non-serialized fields are filled in on each touch. DoTouch stamps the name,
 * position and interaction into the shared Data, optionally sends "OnSignal" to its own object,
 * raises the static Touched event and plays the configured sound.
 */
using UnityEngine;

[System.Serializable]
public class InteractiveItemArgs : System.EventArgs
{
	[System.NonSerialized]
	public string Name;
	[System.NonSerialized]
	public InteractionType Interaction;
	public int Points = 0;
	public string Message;
	[System.NonSerialized]
	public Vector3 Position;
	public float MessageSize = 0.3f;
	public float DestroyAfterSeconds = 0.35f;
}

public class Item : MonoBehaviour
{
	public static event System.Action< GameObject, InteractiveItemArgs > Touched;
	
	[SerializeField]
	InteractionType _interaction;
	public InteractionType Interaction{ get{ return _interaction; } }
	
	public InteractiveItemArgs Data;
	public bool SendSignal = false;
	public SoundType PlaySound = SoundType.None;

	Transform cachedTransform;
	GameObject cachedGameObject;

	/// <summary>
	/// Subclasses that override Awake must call this base version, or DoTouch will use unset cached
	/// references.
	/// </summary>
	protected virtual void Awake()
	{		
		cachedTransform = transform;
		cachedGameObject = gameObject;
	}
	
	protected virtual void OnPress( bool pressed )
	{
		if( pressed )
		{
			if( _interaction == InteractionType.Touch ||
               _interaction == InteractionType.Both )
			{
				// Touches are ignored while the level is paused or not yet started. Trigger
				// entries have no such check.
				if( !Managers.Level.Paused && Managers.Level.Started )
				{
					DoTouch();
				}
			}
		}
	}
	
	protected virtual void OnTriggerEnter()
	{
		if( _interaction == InteractionType.Trigger ||
		    _interaction == InteractionType.Both )
		{
			DoTouch();
		}
	}
	
	protected virtual void DoTouch()
	{
        // The same Data instance is reused on every touch, so a listener that keeps the args will
        // see them overwritten by this item's next touch.
        Data.Name = cachedGameObject.name;
        Data.Position = cachedTransform.position;
        Data.Interaction = Interaction;

		if( SendSignal )
		{
			// "OnSignal" goes to every component on this object, not to listeners elsewhere.
			SendMessage( "OnSignal" );
		}
        if (Touched != null)
        {
            Touched(cachedGameObject, Data);
        }
        Managers.Audio.PlayCorrectSound(PlaySound);
	}
}

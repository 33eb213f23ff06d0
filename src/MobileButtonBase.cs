/*
 * A shared base for on-screen gameplay buttons. NGUI's OnPress sets Press and Touched, and Press
 * holds until release. Update clears Touched after touchLimit frames, so it marks only the start
 * of a press. Enable and Disable switch the collider that receives touches.
 */
using UnityEngine;

public interface IGameplayButton
{
	bool Press{get;set;}
	bool Touched{get;set;}
	void Enable();
	void Disable();
}

public abstract class MobileButtonBase :MonoBehaviour,IGameplayButton
{
	[SerializeField]
	private int touchLimit=1;
	private int touchTimer;
	
	protected UIButtonColor button;
	protected UIButtonColor scale;
	
	public void Awake()
	{
		button=GetComponent<UIButtonColor>();
	}
	
	public bool Press 
	{
		get;
		set;
	}
	
	public bool Touched 
	{
		get;
		set;
	}
	protected virtual void OnPress(bool state)
	{	
		Press=state;
		Touched=state;
	}
	
	void Update()
	{
		if(Touched)
		{
			touchTimer++;
			// With touchLimit 1, the first Update after a press counts 1 and keeps Touched, and
			// the second counts 2 and clears it.
			if(touchTimer>touchLimit)
				Touched=false;
		}
		else
		{
			// The timer resets only while Touched is false, so the next press counts from zero.
			touchTimer=0;
		}
	}
	
	public void Enable()
	{
		collider.enabled=true;
	}
	
	public void Disable()
	{
		collider.enabled=false;
	}
}

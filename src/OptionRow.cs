/*
 * A selector set up in the inspector: the right and left buttons step an index through Values and
 * show the chosen string in Label. Value and SetDefault use 1-based numbers, so index 0 is value
 * 1.
 */
using UnityEngine;

public class OptionRow : MonoBehaviour {
	public string[] Values;
	public GameObject RightButton;
	public GameObject LeftButton;
	public UILabel Label;
	
	private int index=0;
	
	public int Value
	{
		get{return index+1;}
	}
	
	public void Awake()
	{
		UIEventListener.Get(RightButton).onClick+=
			new UIEventListener.VoidDelegate(OnIncrement);
		UIEventListener.Get(LeftButton).onClick+=
			new UIEventListener.VoidDelegate(OnDecrement);
	}
	
	public void OnIncrement(GameObject go)
	{
		// Stepping stops at both ends instead of wrapping.
		if(index<Values.Length-1)
		{
			index++;
			Label.text=Values[index];
		}
	}
	
	public void OnDecrement(GameObject go)
	{
		if(index>=1)
		{
			index--;
			Label.text=Values[index];
		}
	}
	
	public void SetDefault(int n)
	{
		// n must lie between 1 and Values.Length; for example, SetDefault(2) shows Values[1].
		index=n-1;
		Label.text=Values[index];
	}
}

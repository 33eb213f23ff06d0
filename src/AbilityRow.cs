/*
 * Tracks one ability's points in the garage. The plus and minus buttons move the count between 0
 * and Limit, and every change redraws the label as two digits and raises Changed. The owner pushes
 * the remaining pool in through OnPointsLeftChange, and increments stop once that pool is empty.
 */
using UnityEngine;

public class AbilityRow : MonoBehaviour
{
	int availablePoints;
	int currentPoints;
	
	public GameObject IncrementButton;
	public GameObject DecreaseButton;
	public UILabel Label;
	
	public int CurrentPoints
	{
		get{ return currentPoints; }
		// Setting the property always goes through OnChange, so an assignment from code also
		// updates the label and fires Changed.
		set
		{
			currentPoints = value;
			OnChange( currentPoints );
		}
	}
	
	public int Limit = 15;
	public event System.Action<int> Changed;
	
	void Start()
	{
		UIEventListener.Get( IncrementButton ).onClick += OnIncrement;
		UIEventListener.Get( DecreaseButton ).onClick += OnDecrease;
	}
	
	void OnIncrement( GameObject go )
	{
		// availablePoints starts at 0, so increments are refused until OnPointsLeftChange has been
		// called with a positive pool.
		if( CurrentPoints < Limit && availablePoints > 0 )
		{
            CurrentPoints++;
			Label.text = CurrentPoints.ToString("00");
		}
	}
	
	void OnDecrease( GameObject go )
	{
		if( CurrentPoints > 0 )
		{
            CurrentPoints--;
			Label.text = CurrentPoints.ToString("00");
		}
	}
	
	void OnChange( int n )
	{
		Label.text = n.ToString("00");
		
		if( Changed != null ){ Changed( n ); }
	}
	
	public void Reset()
	{
        CurrentPoints = 0;
	}
	
	public void OnPointsLeftChange( int n )
	{
		availablePoints = n;
	}
}

/*
 * Runs the garage screen, where the player spreads bonus points over five AbilityRows. Each row
 * change is written into the saved PlayerBonus, then CalculatePoints sums all rows, derives the
 * points left, applies armor and broadcasts the new pool to every row so they can block further
 * increments. Start order matters: the row handlers are attached before RowsSetup, and the rows
 * are filled from the saved bonus before the pool is computed. Reset zeroes every row. Continue
 * records a statistic and may increment an achievement, then loads the Loading scene.
 */
using UnityEngine;
using JackNiks.GameData;

public class GarageMenu : MonoBehaviour
{
    /// <summary>
    /// When true, the pool is fixed at 50 instead of the saved Bonus.Points.
    /// </summary>
    public bool SimulateMaxPoints;
    public UILabel PointsLeftLabel;
	public AbilityRow Running;
	public AbilityRow Rolling;
    public AbilityRow Jumping;
    public AbilityRow SlowTime;
	public AbilityRow Quickness;
	public ArmorManager ARManager;
	public GameObject ResetButton;
	public GameObject ContinueButton;
	 PlayerBonus Bonus;
    int pointsLeft;
    int pointsUsed;
	
	public static event System.Action ChangesCompleted;
	public static event System.Action ChangesResetted;
	
	/// <summary>
	/// The setter clamps negatives to 0 and always notifies. For example, a pool of 50 with 55
	/// points used gives 0, not -5.
	/// </summary>
	public int PointsLeft
	{
		get{ return pointsLeft; }
		set
		{
			pointsLeft = value > 0 ? value : 0;
			OnPointsLeftChanged(pointsLeft);
		}
	}
	
	public event System.Action<int> PointsLeftChanged;
	
	void Start()
	{	
		Bonus = DataManager.SavedData.Bonus;
				
		Running.Changed += OnRunningRowChanged;
        Rolling.Changed += OnRollingRowChanged;
        Jumping.Changed += OnJumpingRowChanged;
        SlowTime.Changed += OnSlowTimeRowChanged;
		Quickness.Changed += OnQuicknessRowChanged;
		
		UIEventListener.Get( ResetButton ).onClick += OnResetButtonClick;
		UIEventListener.Get( ContinueButton ).onClick += OnContinueButtonClick;
		
		// Setting each row's CurrentPoints in RowsSetup already fires Changed and runs
		// CalculatePoints. However, PointsLeftChanged is subscribed only afterwards, so the rows
		// first receive the pool from this explicit call.
		RowsSetup();
		CalculatePoints();
	}
	
	void RowsSetup()
	{
		Running.CurrentPoints = Bonus.Running;
        Rolling.CurrentPoints = Bonus.Rolling;
        Jumping.CurrentPoints = Bonus.Jumping;
        // The SlowTime row is stored in Bonus.Bullet.
        SlowTime.CurrentPoints = Bonus.Bullet;
		Quickness.CurrentPoints = Bonus.Quickness;
		
		PointsLeftChanged += Running.OnPointsLeftChange;
        PointsLeftChanged += Rolling.OnPointsLeftChange;
        PointsLeftChanged += Jumping.OnPointsLeftChange;
        PointsLeftChanged += SlowTime.OnPointsLeftChange;
		PointsLeftChanged += Quickness.OnPointsLeftChange;		
	}
	
	/// <summary>
	/// Example: with Bonus.Points 20 and rows of 3, 2, 0, 4 and 1, pointsUsed is 10 and PointsLeft
	/// is 10, which every row then receives as its available pool.
	/// </summary>
	void CalculatePoints()
	{
        if (SimulateMaxPoints)
        {
            // The two branches differ only in the pool size: a fixed 50 here, the saved bonus
            // points below.
            pointsUsed = Running.CurrentPoints + Rolling.CurrentPoints + Jumping.CurrentPoints + SlowTime.CurrentPoints + Quickness.CurrentPoints;
            PointsLeft = 50 - pointsUsed;
        }
		else
		{
            pointsUsed = Running.CurrentPoints + Rolling.CurrentPoints + Jumping.CurrentPoints + SlowTime.CurrentPoints + Quickness.CurrentPoints;
            PointsLeft = Bonus.Points - pointsUsed;	
		}
		
		// Armor is reapplied on every recalculation, including each single row change.
		ARManager.ApplyArmor( Bonus );
	}
	
	void OnRunningRowChanged( int points )
	{
		// Every row handler follows the same pattern: store the row's value in its bonus field,
		// then recalculate the pool.
		Bonus.Running = points;
		CalculatePoints();
	}

    void OnRollingRowChanged(int points)
    {
        Bonus.Rolling = points;
        CalculatePoints();
    }

    void OnJumpingRowChanged(int points)
    {
        Bonus.Jumping = points;
        CalculatePoints();
    }
	
	void OnQuicknessRowChanged( int points )
	{
		Bonus.Quickness = points;
		CalculatePoints();
	}
	
	void OnSlowTimeRowChanged( int points )
	{
        Bonus.Bullet = points;
		CalculatePoints();
	}
	
	void OnResetButtonClick( GameObject go )
	{
		// The statistic is increased before the rows are cleared.
		DataManager.SavedData.Statistics.IncreaseStat( "GaragePointsResetted", 1 );

        // Each Reset sets a row to 0 and fires its Changed event, so the bonus fields and the pool
        // are recalculated once per row before ChangesResetted is raised.
        Quickness.Reset();
        Running.Reset();
        Rolling.Reset();
        Jumping.Reset();
        SlowTime.Reset();
		
		if( ChangesResetted != null ){ ChangesResetted(); }
	}
	
	void OnContinueButtonClick( GameObject go )
	{
		DataManager.SavedData.Statistics.IncreaseStat( "GarageUsed", 1 );
		// The achievement is incremented only for a signed-in player and only while GarageUsed is
		// at most 10. That count includes this use, because the statistic is increased first.
		if (PlayGameServices.isSignedIn() && DataManager.SavedData.Statistics.GetStat ("GarageUsed") <= 10)
		PlayGameServices.incrementAchievement("YOUR_ACHIEVEMENT_ID",1);
		// With LoadGarage false, the Loading scene continues to a level instead of reopening the
		// garage.
		DataManager.TempData.LoadGarage = false;
		StartCoroutine(ApplicationExtensions.LoadLevelInSeconds( "Loading", 4f ));
		
		if( ChangesCompleted != null ){ ChangesCompleted(); }
		
		// Deactivating the clicked button prevents a second Continue while the delayed load is
		// pending.
		go.SetActive( false );
	}
	
	void OnPointsLeftChanged( int n )
	{
        // The label shows the clamped value with two digits, for example 7 as "07".
        PointsLeftLabel.text = PointsLeft.ToString("00");
		
		if( PointsLeftChanged != null ){ PointsLeftChanged( n ); }
	}
	
	void OnDestroy()
	{
		// Both directions are unsubscribed here, so rows that outlive the menu do not keep calling
		// into it.
		Running.Changed -= OnRunningRowChanged;
        Rolling.Changed -= OnRollingRowChanged;
        Jumping.Changed -= OnJumpingRowChanged;
        SlowTime.Changed -= OnSlowTimeRowChanged;
		Quickness.Changed -= OnQuicknessRowChanged;
		
		PointsLeftChanged -= Running.OnPointsLeftChange;
        PointsLeftChanged -= Rolling.OnPointsLeftChange;
        PointsLeftChanged -= Jumping.OnPointsLeftChange;
        PointsLeftChanged -= SlowTime.OnPointsLeftChange;
		PointsLeftChanged -= Quickness.OnPointsLeftChange;		
	}
}

using System;
using UnityEngine;

// manager per gestire lo score del livello corrente
public class ScoreManager : MonoBehaviour {
	
	public event Action<int> ScoreChanged;
	
	public int Stars { get; set; }
	public int TotalPoints { get; set; }
	public int MaxScore;
	
	#region Start/OnDisable

	/// <summary>
	/// Subscribing in Start gives Managers.Awake time to set Managers.Level first. ScoreChanged
	/// fires once here so listeners show the starting total.
	/// </summary>
	void Start ()
	{
		Managers.Level.LevelStateCompleted += OnLevelStateCompleted;
		Item.Touched += OnItemTouched;
		
		OnScoreChanged();
	}

	/// <summary>
	/// Pairs with the subscriptions made in Start.
	/// </summary>
	void OnDisable ()
	{
		Managers.Level.LevelStateCompleted -= OnLevelStateCompleted;
		Item.Touched -= OnItemTouched;
	}
	
	#endregion
	
	// evento trokka quando completo il livello
	void OnLevelStateCompleted ()
	{
		DataManager.SavedData.Statistics.IncreaseStat("PointsScored", Managers.Score.TotalPoints);
	}
	
	// trokka quando i prendo un item, calcolo i punti e li aumento dello score
	void OnItemTouched (GameObject obj, InteractiveItemArgs e)
	{
		// Points are added for every touched item, whatever its interaction type or name.
		ChangeScore(e.Points);
		
		if (e.Interaction == InteractionType.Take)
		{
			DataManager.SavedData.Statistics.IncreaseStat("ITaken", 1);
		}
		else if (e.Interaction == InteractionType.Touch)
		{
			DataManager.SavedData.Statistics.IncreaseStat("ITouched", 1);
		}

		// incremento il contatore di stelle se ho preso il relativo item interactive
		if (e.Name == "Star")
		{
			// Item names must match "Star" and "Star Silver" exactly. Each star counts in both the
			// lifetime stats and this level's temp stats.
			DataManager.SavedData.Statistics.IncreaseStat("GStars", 1);
			DataManager.SavedData.Statistics.IncreaseTempStat("GStars", 1);
		}
		else if (e.Name == "Star Silver")
		{
			DataManager.SavedData.Statistics.IncreaseStat("SStars", 1);
			DataManager.SavedData.Statistics.IncreaseTempStat("SStars", 1);
		}
	}
	
	// metodo che cambia lo score e ritrokka l'evento
	public void ChangeScore (int points)
	{
		TotalPoints += points;
		// Stars are updated before ScoreChanged fires, so listeners read the new Stars value.
		CalculateStars();
		OnScoreChanged();
	}
	
	// richiama gli eventi agganciati a scorechanged
	void OnScoreChanged ()
	{
		if (ScoreChanged != null) {
			ScoreChanged(TotalPoints);
		}
	}
	
	// calcola le stelle in base al punteggio conseguito, quand'e`
	// piu` del 99% dei punti massimi -> 3 stelle, se maggiore del
	// 66% -> 2 stelle, 1 stella sennò
	void CalculateStars ()
	{
		// Example with MaxScore 200: 198 or more gives 3 stars, 132 or more gives 2, less gives 1.
		// With MaxScore 0, any non-negative total gives 3.
		if (TotalPoints >= MaxScore * 0.99){
			this.Stars = 3;
		} else if (TotalPoints >= MaxScore * 0.66) {
			this.Stars = 2;
		} else {
			this.Stars = 1;
		}
	}
}

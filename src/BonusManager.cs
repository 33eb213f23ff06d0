using UnityEngine;
using JackNiks.GameData;

// Manager per i bonus nel player
public class BonusManager : MonoBehaviour {
	
	public bool DebugMode = false; // usata per settare i bonus in Inspector e valutarne l'effetto
	public bool ForceOff = false; // usata per forzare idle spawn quando si renderizza l'armor
	
	// bonus data in lettura dai dati salvati
	private PlayerBonus bonus;
	private Player player;
	
	public int Running;
	public int Rolling;
	public int Jumping;
	public int Bullet;
	public int Quickness;
	
	public float BonusMultiplier = 0.25f;

	private void Awake ()
	{
		player = this.GetComponent<Player>();
		bonus = DataManager.SavedData.Bonus;
		
		// se forzato off non applica bonus al player
		if (!ForceOff) {
			// Adds to the Player's values once, in Awake. ForceOff leaves the Player's values
			// unchanged.
			ApplyBonus();
		}
	}
	
	private void ApplyBonus ()
	{
		// carico i bonus collezionati
		player.MinRunSpeed += bonus.Running * BonusMultiplier;
		player.MaxRunSpeed += bonus.Running * BonusMultiplier;
		
		player.MinRollSpeed += bonus.Rolling * BonusMultiplier;
		player.MaxRollSpeed += bonus.Rolling * BonusMultiplier;
		
		// Jump uses the multiplier minus 0.15, so with 0.25 each point adds 0.1. Jumping 4 adds
		// 0.4, while Running 4 adds 1.0 to both run speeds.
		player.JumpPower += bonus.Jumping * (BonusMultiplier - 0.15f);
	}
}

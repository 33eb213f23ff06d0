using UnityEngine;
using System.Collections.Generic;
using JackNiks.GameData;

// manager per gestire le parti in 3d del player
public class ArmorManager : MonoBehaviour {
	
	// bonus data in lettura dai dati salvati
	private PlayerBonus bonus;
	
	public ArmorSet Armor;
	
	// lista che recupera gli elementi equipaggiati nel model
	private List<ArmorEvolution> EquippedArmor = new List<ArmorEvolution>();
	
	private void Start ()
	{
		// Subscribed in Start and removed in OnDisable. The bonus is read from the saved data
		// once.
		Player.Dead += OnPlayerDead;
		
		// recupero i bonus collezionati
		bonus = DataManager.SavedData.Bonus;
		
		// considero solo quelli d'interesse
		ApplyArmor(bonus);
	}
	
	private void OnDisable ()
	{
		Player.Dead -= OnPlayerDead;
	}

	private void OnPlayerDead (string name, UnityEngine.Vector3 position)
	{
		DisableArmor();
	}
	
	// disattiva l'armor quando il Player muore, fa il reset del player
	public void DisableArmor ()
	{
		// Hides every equipped piece and clears Equipped, so ShowHiddenArmor cannot show it again.
		// The list itself is cleared only by ApplyArmor.
		foreach (ArmorEvolution piece in EquippedArmor) {
			piece.ArmorMesh.enabled = false;
			piece.Equipped = false;
		}
	}
	
	// metodo per hiddare temporaneamente le armor
	public void ShowHiddenArmor (bool state)
	{
		// fondamentale hiddable dentro la lista, potremmo avere dei pezzi
		// che non hanno bisogno di subire l'hide temporaneo e si rompe il
		// cazzo se mettiamo una variabile esterna
		foreach (ArmorEvolution piece in EquippedArmor) {
			// Only pieces that are Hiddable and still equipped are toggled, so pieces removed at
			// death stay hidden.
			if (piece.Hiddable && piece.Equipped) {
				piece.ArmorMesh.enabled = state;
			}
		}
	}
	
	// metodo per gestire il setup vero e proprio del pg
	public void ApplyArmor (PlayerBonus bonus)
	{
		// rimuove armor equipaggiata se c'era da prima
		EquippedArmor.Clear();
		// intercetta il caricamento dell'armor
		Armor.Setup(bonus, EquippedArmor);
	}
	
	// classe d'appoggio
	[System.Serializable]
	public class ArmorSet
	{
		public ArmorPart[] Head; // armor per roll
		public ArmorPart[] Gloves; // armor per quickness
		public ArmorPart[] Chest; // armor per bullet
		public ArmorPart[] Back; // armor per jump	
		public ArmorPart[] Feets; // armor per run speed		
		
		// aggiunto reference alla lista di parti equipaggiate
		public void Setup (PlayerBonus bonus, List<ArmorEvolution> EquippedArmor)
		{
			foreach (var item in Head) {
				item.Show(bonus.Rolling, EquippedArmor);
			}
			foreach (var item in Chest) {
				item.Show(bonus.Bullet, EquippedArmor);
			}
			foreach (var item in Gloves) {
				item.Show(bonus.Quickness, EquippedArmor);
			}
			foreach (var item in Back) {
				item.Show(bonus.Jumping, EquippedArmor);
			}
			foreach (var item in Feets) {
				item.Show(bonus.Running, EquippedArmor);
			}
		}
	}
	
	[System.Serializable]
	public class ArmorPart
	{
		public int Evolutions = 1;
		public ArmorEvolution[] Pieces;
		
		public void Show (float points, List<ArmorEvolution> EquippedArmor)
		{
			// disabilito tutto
			foreach (var item in Pieces) {
				item.ArmorMesh.enabled = false;
				item.Equipped = false;
			}
			
			// abilito i pezzi solo se il punteggio e` maggiore
			if (Evolutions == 4 && points >= Pieces[3].PointsRequired) {
				Pieces[3].ArmorMesh.enabled = true;
				Pieces[3].Equipped = true;
				EquippedArmor.Add(Pieces[3]);
			} else if (points >= Pieces[2].PointsRequired) {
				Pieces[2].ArmorMesh.enabled = true;
				Pieces[2].Equipped = true;
				EquippedArmor.Add(Pieces[2]);
			} else if (points >= Pieces[1].PointsRequired) {
				Pieces[1].ArmorMesh.enabled = true;
				Pieces[1].Equipped = true;
				EquippedArmor.Add(Pieces[1]);
			} else if (points >= Pieces[0].PointsRequired) {
				Pieces[0].ArmorMesh.enabled = true;
				Pieces[0].Equipped = true;
				EquippedArmor.Add(Pieces[0]);
			}
		}
	}
	
	// classe d'appoggio delle evoluzioni
	[System.Serializable]
	public class ArmorEvolution
	{
		public Renderer ArmorMesh;
		public int PointsRequired = 2;
		public bool Hiddable = false;
		private bool equipped = false;

		public bool Equipped {
			get {
				return equipped;
			}
			set {
				equipped = value;
			}
		}
	}
}

using UnityEngine;

// manager che gestisce gli hot spots delle varie trappole in ogni livello
public class TrapsManager : MonoBehaviour
{
	public TrapsHotSpot[] HotSpots;

	private void Awake ()
	{
		// se la funzionalita` e` stata disabilitata nelle opzioni
		// e non siamo nell'editor disabilita l'intero manager e esce
		if (DataManager.SavedData.Options.RandomizeTraps == false &&
			!Application.isEditor) {
				gameObject.SetActive(false);
				return;
		}

		// altrimenti per ogni hot spot della scena fa random sulle trap
		foreach (TrapsHotSpot spot in HotSpots) {
			spot.SelectTrap();
		}
	}
}

// classe che rappresenta i target di trap in scena, estesa anche
// alla possibilita` di avere un set di trap fisse di default
[System.Serializable]
public class TrapsHotSpot
{
	/// <summary>
	/// When hasDefaultTrap is set, Traps must hold at least one entry. Traps[0] is treated as the
	/// default.
	/// </summary>
	public bool hasDefaultTrap;
	public System.Collections.Generic.List<GameObject> Traps = new System.Collections.Generic.List<GameObject>();

	public void SelectTrap ()
	{
		// disabilita la risorsa di default se presente
		if (hasDefaultTrap) {
			Traps[0].SetActive(false);
		}

		// poi effettua la randomizzazione delle trap
		if (Traps.Count > 0) {
			// The int Range excludes its upper bound, so any index from 0 to Count-1 can be
			// picked, including the default just switched off.
			int index = UnityEngine.Random.Range(0, Traps.Count);
			Traps[index].SetActive(true);
		}
	}
}

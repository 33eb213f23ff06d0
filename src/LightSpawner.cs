using UnityEngine;
using System.Collections;

/// <summary>
/// Pool of prefab copies created in Awake. Spawn reuses an inactive copy. The static Destroy below
/// hides Object.Destroy and only deactivates the object.
/// </summary>
public class LightSpawner : MonoBehaviour {
	
	[System.Serializable]
	public class ObjectCache {
		public GameObject prefab;
		
		// size delle liste degli oggetti per il caching
		public int cacheSize = 10;
		
		// array caches
		private GameObject[] objects = null;
		
		private int cacheIndex = 0; // indice usato per riciclare i GO
		
		// Creazione della lista di oggetti caricati nello spawner
		public void Initialize ()
		{
			// Each cache builds cacheSize inactive copies, each name suffixed with its index.
			// cacheSize must be above zero, or the search below has no slot to return.
			objects = new GameObject[cacheSize];
			for (int i = 0; i < cacheSize; i++) {
				objects[i] = Instantiate(prefab) as GameObject;
				objects[i].SetActive(false);
				objects[i].name += i.ToString();
				// se c'e` anche un solo figlio la loro gestione diventa complessa
				// ed e` meglio crearli staticamente in runtime
				if (Debug.isDebugBuild && objects[i].transform.childCount > 0) {
					Debug.LogError("LightSpawner can only spawn flat, unparented objects");
				}
			}
		}
		
		// Questo metodo controlla che un object sia disponibile per essere
		// "spawnato" o sennò recupera il primo oggetto inutilizzato
		// se non ce n'è nemmeno uno disponibile, riutilizza
		// un oggetto gia` attivo
		public GameObject GetNextObjectInCache ()
		{
			GameObject foundObject = null;
			
			// At most cacheSize slots are checked, starting at cacheIndex. When every slot is
			// active, foundObject is the last slot checked, and it is deactivated and handed out
			// again.
			for (int i = 0; i < cacheSize; i++) {
				foundObject = objects[cacheIndex];
				if (!foundObject.activeInHierarchy) {
					break;
				}
				cacheIndex = (cacheIndex + 1) % cacheSize;
			}
			
			// se l'oggetto recuperato e` gia` attivo
			// segnalo un warning e distruggo l'oggetto
			if (foundObject.activeInHierarchy) {
				
				if (Debug.isDebugBuild) {
					Debug.LogWarning("Spawn of " + prefab.name + " exceeds cache size of " + cacheSize + "! Reusing already active object.", foundObject);
				}
				
				// distruggo l'oggetto in modo da poterlo recuperare nuovamente
				LightSpawner.Destroy(foundObject);
			}
			
			// Moves past the returned slot so the next search starts after it, e.g. size 10: index
			// 9 wraps to 0.
			cacheIndex = ( cacheIndex + 1 ) % cacheSize;
			
			return foundObject;
		}
	
	};
	
	// singleton
	public static LightSpawner spawner;
	
	// array delle caches supponendo di averne una per ogni oggetto della scena
	public ObjectCache[] caches; 
	
	public Hashtable activeCachedObjects; // tiene traccia degli oggetti attivi nelle caches
	
	private void Awake ()
	{
		spawner = this;
		
		int maxCacheSize = 0;
		
		for(int i=0; i<caches.Length; i++){
			caches[i].Initialize();
			maxCacheSize += caches[i].cacheSize;
		}
		
		// The initial capacity is the sum of all cache sizes, the most pooled objects that can be
		// active together.
		activeCachedObjects = new Hashtable(maxCacheSize);
	}
	
	// Spawn del prefab indicato
	public static GameObject Spawn (GameObject prefab, Vector3 position, Quaternion rotation)
	{
		ObjectCache cache = null;
		
		// se il manager delle caches e` attivo allora cerco la cache dell'oggetto
		if (spawner) {
			// There is no break, so if two caches share a prefab the last one wins.
			for(int i=0; i<spawner.caches.Length; i++) {
				if (spawner.caches[i].prefab == prefab) {
					cache = spawner.caches[i];
				}
			}
		}
		
		// se non trova caches nulla, fa lo spawn normale come previsto
		if (cache == null) {
			// With no spawner or no matching cache, the object is a plain instance. It is not
			// tracked in activeCachedObjects and is not recycled.
			return Instantiate(prefab, position, rotation) as GameObject;
		}
		
		GameObject obj = cache.GetNextObjectInCache();
		
		// aggiorno transform di posizione e rotazione dell'oggetto "spawnato"
		Transform t = obj.transform;
		t.position = position;
		t.rotation = rotation;
		obj.SetActive(true);
		
		spawner.activeCachedObjects[obj] = true;
		
		return obj;
	}
	
	// Distrugge un oggetto spawnato, lo rende disponibile
	public static void Destroy (GameObject objectToDestroy)
	{
		// Without a spawner the object stays active. Even with one, it is only deactivated, never
		// destroyed.
		if (spawner) {
			objectToDestroy.SetActive(false);
			spawner.activeCachedObjects[objectToDestroy] = false;
		}
	}
}

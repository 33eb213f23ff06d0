/*
 * On the player's first contact, plays a sound, spawns FText at the spawn point and stores the
 * level, position, score and bullets in the temporary checkpoint data. It then disables its
 * collider so it fires only once.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
	public GameObject FText;
	public Transform SpawnPoint;
	
	void Start()
	{
		// With no SpawnPoint assigned, the checkpoint's own position is used.
		if( SpawnPoint == null ){ SpawnPoint = transform; }
	}
	
	void OnTriggerEnter( Collider hit )
	{
		if( hit.CompareTag("Player") )
		{
			Managers.Audio.PlayComputerSound();

			Instantiate( FText, SpawnPoint.position, Quaternion.identity );
			
			DataManager.TempData.CheckPoint.Level = Application.loadedLevelName;			
			DataManager.TempData.CheckPoint.Position = SpawnPoint.position;
			DataManager.TempData.CheckPoint.PreviousScore = Managers.Score.TotalPoints;
		    DataManager.TempData.CheckPoint.PreviousBullets = Managers.Bullet.BulletsLeft;
			
			this.collider.enabled = false;
		}
	}
}

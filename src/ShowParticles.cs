/*
 * When signalled, spawns Particles at this object's position with no rotation.
 */
using UnityEngine;

public class ShowParticles : SignalBase
{
	public GameObject Particles; 
	
	protected override void Execute ()
	{
		LightSpawner.Spawn(Particles, transform.position, Quaternion.identity);
	}
}

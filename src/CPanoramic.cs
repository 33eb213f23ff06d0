/*
 * When this object starts, it sets the main camera's springness to InitialSpring and 0.1 and marks
 * a cutscene. After StopAfterSeconds it sets springness to 0.1 and 0.45 and ends the cutscene.
 */
using UnityEngine;
using System.Collections;

public class CPanoramic : MonoBehaviour 
{
	public float InitialSpring=1;
	public float StopAfterSeconds=2;
	
	
	

	// Use this for initialization
	IEnumerator Start () 
	{
		Managers.Cache.MainCamera.ChangeSpringness(InitialSpring,0.1f);
		Managers.Level.IsCutscene=true;
		yield return new WaitForSeconds(StopAfterSeconds);
		Managers.Cache.MainCamera.ChangeSpringness(0.1f,0.45f);
		Managers.Level.IsCutscene=false;
		
	}
	
	

}

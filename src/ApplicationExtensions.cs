/*
 * Coroutine helpers that wait a given number of seconds (default one) and then load a level by
 * name or by build index; they only run when started with StartCoroutine.
 */
using System.Collections;
using UnityEngine;

public static class ApplicationExtensions
{
    public static IEnumerator LoadLevelInSeconds(string levelName, float seconds = 1)
    {
        yield return new WaitForSeconds(seconds);    
        Application.LoadLevel(levelName);
    }
    
    public static IEnumerator LoadLevelInSeconds(int levelName, float seconds = 1)
    {
        yield return new WaitForSeconds(seconds);    
        Application.LoadLevel(levelName);
    }
}

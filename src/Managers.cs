/*
 * Exposes six scene-wide managers through static read-only properties, filled by Awake from
 * components on this object or its children. Until that Awake runs, and for any manager not found
 * there, the property returns null; a second Managers instance overwrites every reference when it
 * wakes.
 */
using UnityEngine;

// Accesso ai singleton
public class Managers : MonoBehaviour
{
	// managers
	private static CacheManager cacheManager;
	private static AudioManager audioManager;
	private static InputManager inputManager;
	private static BulletManager bulletManager;
	private static ScoreManager scoreManager;
	private static LevelManager levelManager;

	public static CacheManager Cache { get { return cacheManager; } }
	public static AudioManager Audio { get { return audioManager; } }
	public static InputManager Input { get { return inputManager; } }
	public static BulletManager Bullet { get { return bulletManager; } }
	public static ScoreManager Score { get { return scoreManager; } }
	public static LevelManager Level { get { return levelManager; } }
	
	/// <summary>
	/// Start methods such as ScoreManager's read Managers.Level, so they rely on this having run
	/// first.
	/// </summary>
	private void Awake ()
	{
		levelManager = GetComponentInChildren<LevelManager>();
		audioManager = GetComponentInChildren<AudioManager>();
		inputManager = GetComponentInChildren<InputManager>();
		bulletManager = GetComponentInChildren<BulletManager>();
		scoreManager = GetComponentInChildren<ScoreManager>();
		cacheManager = GetComponentInChildren<CacheManager>();
	}
}

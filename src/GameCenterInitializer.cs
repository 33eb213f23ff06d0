using UnityEngine;

/// <summary>
/// Initializes GameCenterManager, which authenticates the player, when it starts.
/// </summary>
public class GameCenterInitializer : MonoBehaviour
{
	void Start()
	{
		GameCenterManager.Instance.Initialize();
	}
}

/*
 * On Awake, frees unused assets and instantiates the "Prefabs/menu-ipad" prefab from Resources.
 */
using UnityEngine;

public class MenuSelector : MonoBehaviour
{

    void Awake()
    {
        Resources.UnloadUnusedAssets();
        GameObject.Instantiate(Resources.Load("Prefabs/menu-ipad"));
    }	
}

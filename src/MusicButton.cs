/*
 * Toggles all sound through the global AudioListener.volume, either 0 or 1, and dims the sprite to
 * half alpha when muted. Start reads the current volume so the icon matches the state set
 * elsewhere.
 */
using UnityEngine;

public class MusicButton : MonoBehaviour
{
    private UISprite sprite;
    private bool state = true;

    void OnEnable()
    {
        // The sprite is fetched in OnEnable, so it is already set when Start checks the volume.
        sprite = GetComponent<UISprite>();
    }

    void Start()
    {
        if (AudioListener.volume == 0) { state = false; sprite.alpha = 0.5f; }
    }

    void OnClick()
    {
        if (state)
        {
            state = false;
            sprite.alpha = 0.5f;
            AudioListener.volume = 0;
        }
        else
        {
            state = true;
            sprite.alpha = 1;
            AudioListener.volume = 1;
        }
    }

}

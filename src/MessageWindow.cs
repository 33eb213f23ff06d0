/*
 * Shows a window that steps through Messages one per click. Start shows the first message, and a
 * click after the last one closes the window by deactivating it. The panel is hidden while the
 * level is paused.
 */
using UnityEngine;

public class MessageWindow : MonoBehaviour
{
    public UILabel TextBox;
    public UISprite Image;
    public TextMessage[] Messages;
    int index = 0;
    int count;
	    
    void Start()
    {
		Managers.Level.LevelStatePaused += OnLevelStatePaused;
		Managers.Level.LevelStateResumed += OnLevelStateResumed;
		
        count = Messages.Length;
        // Shows the first message right away; an empty Messages array closes the window
        // immediately.
        OnClick();
    }
	
	/// <summary>
	/// Closing deactivates the object and runs this, so the pause handlers added in Start are
	/// removed for good.
	/// </summary>
	void OnDisable()
	{
		Managers.Level.LevelStatePaused -= OnLevelStatePaused;
		Managers.Level.LevelStateResumed -= OnLevelStateResumed;
	}

    /// <summary>
    /// The sprite changes only when a message names one; otherwise the previous image stays. With
    /// three messages, Start shows the first, two clicks show the rest, and the fourth click closes
    /// the window.
    /// </summary>
    public void OnClick()
    {
        if (index < count)
        {
            TextBox.text = Messages[index].Message;

            if (!string.IsNullOrEmpty(Messages[index].SpriteName))
            {
                Image.spriteName = Messages[index].SpriteName;
            }

            index++;
        }
        else
        {
            Close();
        }
    }

    public void Close()
    {
        NGUITools.SetActive(gameObject, false);
    }
	
	void OnLevelStatePaused()
	{
		GetComponent<UIPanel>().enabled = false;
	}
	
	void OnLevelStateResumed()
	{
		GetComponent<UIPanel>().enabled = true;
	}
}

[System.Serializable]
public class TextMessage
{
    public string Message;
    public string SpriteName;
}

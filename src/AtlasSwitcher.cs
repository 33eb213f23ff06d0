/*
 * Chooses SD or HD art at startup by comparing the screen height with HDResolution. It loads the
 * matching atlas, font and numbers prefabs from Resources under Atlas/SD or Atlas/HD. It then
 * points the reference UIAtlas and the two reference UIFonts at them through their replacement
 * fields. All of this happens once in Awake, and the optional label shows the measured height.
 */
using UnityEngine;

public class AtlasSwitcher : MonoBehaviour {
    public UIAtlas ReferenceAtlas;
    public string SDAtlasName;
    public string HDAtlasName;
    
    public UIFont ReferenceFont;
    public string SDFontName;
    public string HDFontName;
    
    public UIFont ReferenceNumbers;
    public string SDNumbersName;
    public string HDNumbersName;
    
	public UILabel screenHeightLabel;
    public UILabel switched;
    public bool disableInEditor = true;

    GameObject ReplacementAtlas;
    GameObject ReplacementFont;
    GameObject ReplacementNumbers;
    
    public int HDResolution = 1440;

	// Use this for initialization
	void Awake () {
        // Returning here leaves the three references with whatever replacement they already had.
        if (disableInEditor && Application.isEditor)
            return;

        int height = Screen.height;
        if (screenHeightLabel)
			screenHeightLabel.text = height.ToString();
        
        // A height equal to HDResolution counts as HD: with the default 1440, a 1440-pixel screen
        // loads HD art and a 1439-pixel screen loads SD art.
        if (height >= HDResolution)
        {
			ReplacementAtlas = Resources.Load("Atlas/HD/" + HDAtlasName) as GameObject;
			ReplacementFont = Resources.Load("Atlas/HD/" + HDFontName) as GameObject;
			ReplacementNumbers = Resources.Load("Atlas/HD/" + HDNumbersName) as GameObject;
			Debug.Log("Setting texture to HD");
        }
        else
        {
			ReplacementAtlas = Resources.Load("Atlas/SD/" + SDAtlasName) as GameObject;
			ReplacementFont = Resources.Load("Atlas/SD/" + SDFontName) as GameObject;
	        ReplacementNumbers = Resources.Load("Atlas/SD/" + SDNumbersName) as GameObject;
			Debug.Log("Setting texture to SD");
			
        }


		// Each loaded prefab's component is read with GetComponent and assigned, so the reference
		// atlas and fonts forward to the chosen resolution.
		ReferenceAtlas.replacement = (ReplacementAtlas.GetComponent(typeof(UIAtlas)) as UIAtlas);
		ReferenceFont.replacement = (ReplacementFont.GetComponent(typeof(UIFont)) as UIFont);
        ReferenceNumbers.replacement = (ReplacementNumbers.GetComponent(typeof(UIFont)) as UIFont);
    }

}

/*
 * Runs the end-of-level score panel. OnEnable shows the previous and next level names, and Start
 * hooks up the buttons and turns the score red at difficulty 2. DisplayScore counts the label up
 * to the total while DisplayStars lights the stars one at a time. Continue clears countEnabled to
 * stop both, shows the final result and loads "loading". Restart makes the previous level current
 * again and reloads this scene.
 */
using System.Collections;
using UnityEngine;

public class ScorePanel : PanelControllerBase
{
	public GameObject ContinueButton;
	public GameObject RestartButton;
    public GameObject MainMenuButton;
	public UILabel ScoreLabel;
	public UILabel PreviousLabel;
	public UILabel NextLabel;
	public UISprite[] Stars;
	int score;
	int targetScore;

    /// <summary>
    /// Cleared by PrintResult so the counting and star coroutines stop early.
    /// </summary>
    private bool countEnabled = true;
	
	void OnEnable()
	{
		PreviousLabel.text = DataManager.SavedData.Progress.PreviousLevel.Name;
		NextLabel.text = DataManager.SavedData.Progress.CurrentLevel.Name;
	}
	
	void Start()
	{
		Toggle();
		
		UIEventListener.Get( RestartButton ).onClick += OnRestartButtonClick;
		UIEventListener.Get( ContinueButton ).onClick += OnContinueButtonClick;
        UIEventListener.Get(MainMenuButton).onClick += OnMainMenuButtonClick;

        if (DataManager.SavedData.Options.Difficulty == 2)
        {
            ScoreLabel.color = Color.red;
        }
	}
	
	void OnRestartButtonClick( GameObject go )
	{
		DataManager.TempData.CheckPoint.Reset();

		// The previous level becomes current again before the reload, so saved progress matches
		// the replayed level.
		DataManager.SavedData.Progress.SetOrCreateCurrentLevel(DataManager.SavedData.Progress.PreviousLevel.Name);
		Application.LoadLevel( Application.loadedLevel );
	}
	
	void OnContinueButtonClick( GameObject go )
	{
		StartCoroutine( PrintResult() );
	}
	
    void OnMainMenuButtonClick( GameObject go )
	{
		Application.LoadLevel( "Menu" );
	}
	
    IEnumerator DisplayScore()
    {
        score = Managers.Score.TotalPoints;

        if (score > 0)
        {
            StartCoroutine(DisplayStars());

            // The step is 0.6% of the score, rounded up: 1000 gives 6, about 167 steps, and a
            // score of 10 gives 1.
            int increment = Mathf.CeilToInt(score * 0.006f);
            audio.Play();
            // targetScore is a field and is not reset here, so each run continues from its last
            // value.
            while (score != targetScore && countEnabled)
            {
                targetScore += increment;
                // The "00000#" format pads to six digits, for example 42 as "000042".
                ScoreLabel.text = targetScore.ToString("00000#");

                // An overshoot is clamped: counting 1000 in steps of 6 reaches 1002 and is shown
                // as 1000.
                if (targetScore >= score)
                {
                    ScoreLabel.text = score.ToString("00000#");
                    targetScore = score;
                    audio.Stop();
                }

                // A wait shorter than a frame resumes on the next frame, so the count advances
                // about one step per frame.
                yield return new WaitForSeconds(0.001f);
            }
        }
    }

    IEnumerator DisplayStars()
    {
        // Stars must hold at least Managers.Score.Stars entries.
        for (int i = 0; i < Managers.Score.Stars; i++)
        {
            // Once countEnabled is cleared, the remaining iterations skip both the sprite and the
            // wait.
            if (countEnabled)
            {
                Stars[i].spriteName = "ingame-star-1";

                // The delay doubles to 2.6 seconds when the target frame rate is 30.
                if (Application.targetFrameRate == 30)
                {
                    yield return new WaitForSeconds(2.6f);
                }
                else
                {
                    yield return new WaitForSeconds(1.3f);
                }
            }
        }
    }
	
    IEnumerator PrintResult()
    {
        countEnabled = false;
        audio.Stop();

        // Shows the final score and all earned stars at once, whatever the counting had reached.
        ScoreLabel.text = Managers.Score.TotalPoints.ToString("00000#");

        for(int i = 0; i < Managers.Score.Stars; i++)
		{
            Stars[i].spriteName = "ingame-star-1";
		}

        yield return new WaitForSeconds(0.5f);

        Application.LoadLevel("loading");
    }
}

/*
 * Fills its UILabel once at start with LabelName, ": " and the named saved statistic padded to
 * four digits, so a value of 12 shows as "name: 0012".
 */
using UnityEngine;

public class GuiStatsLabel : MonoBehaviour
{
	public string LabelName;
	public string Stats;
	
	UILabel label;

	void Start()
	{
		label = GetComponent<UILabel>();
        label.text = LabelName + ": " + DataManager.SavedData.Statistics.GetStat(Stats).ToString("#0000");
	}
}

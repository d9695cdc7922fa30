/*
 * Decides at scene start which of 39 level slots are unlocked, using one saved progress number in
 * PlayerPrefs. Each slot k pairs _level[k] with _close[k], and exactly one of the two is made
 * active depending on whether the stored value reaches k + 2. Because the thresholds rise by one
 * per slot, the unlocked slots always form an unbroken run from index 0. The check runs only in
 * Start, so a progress change made while this scene is open shows up only the next time Start
 * runs.
 */
using UnityEngine;

/// <summary>
/// Both arrays are set in the Inspector and must each hold at least 39 entries, because Start
/// indexes them up to 38 with no length check. A shorter array throws IndexOutOfRangeException
/// partway through, leaving the later slots in whatever active state the scene saved them with.
/// </summary>
public class ClosedLevels : MonoBehaviour {
	/// <summary>
	/// Objects shown for unlocked slots; index k here is enabled when progress is at least k + 2.
	/// </summary>
	public GameObject[] _level;
	/// <summary>
	/// Objects shown for locked slots, the counterpart of _level at the same index; each block
	/// toggles the pair in opposite directions.
	/// </summary>
	public GameObject[] _close;
	// Use this for initialization
	void Start () {
		// When the key has never been saved, PlayerPrefs.GetInt returns 0, so every comparison
		// fails and all 39 slots start locked, as they also do for any negative value. For
		// example, a stored 5 passes this test and those for 3, 4 and 5, unlocking indices 0 to 3.
		// Index 4 needs 6, so it and every later index stay locked.
		if(PlayerPrefs.GetInt("LevelSave") >= 2)
		{
			_close[0].SetActive(false);
			_level[0].SetActive(true);
		}
		else
		{
			// Setting both states explicitly, rather than only the unlocked one, makes the result
			// independent of how each object was left active or inactive in the scene.
			_close[0].SetActive(true);
			_level[0].SetActive(false);
		}
		// The pattern repeats for every slot: the threshold is always the array index plus two, so
		// slot 1 needs 3, slot 10 needs 12 and so on.
		if(PlayerPrefs.GetInt("LevelSave") >= 3)
		{
			_close[1].SetActive(false);
			_level[1].SetActive(true);
		}
		else
		{
			_close[1].SetActive(true);
			_level[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 4)
		{
			_close[2].SetActive(false);
			_level[2].SetActive(true);
		}
		else
		{
			_close[2].SetActive(true);
			_level[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 5)
		{
			_close[3].SetActive(false);
			_level[3].SetActive(true);
		}
		else
		{
			_close[3].SetActive(true);
			_level[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 6)
		{
			_close[4].SetActive(false);
			_level[4].SetActive(true);
		}
		else
		{
			_close[4].SetActive(true);
			_level[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 7)
		{
			_close[5].SetActive(false);
			_level[5].SetActive(true);
		}
		else
		{
			_close[5].SetActive(true);
			_level[5].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 8)
		{
			_close[6].SetActive(false);
			_level[6].SetActive(true);
		}
		else
		{
			_close[6].SetActive(true);
			_level[6].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 9)
		{
			_close[7].SetActive(false);
			_level[7].SetActive(true);
		}
		else
		{
			_close[7].SetActive(true);
			_level[7].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 10)
		{
			_close[8].SetActive(false);
			_level[8].SetActive(true);
		}
		else
		{
			_close[8].SetActive(true);
			_level[8].SetActive(false);
		}
		// A stored value of 11 is the first to unlock index 9; with 10 this branch locks it, while
		// index 8 is already open.
		if(PlayerPrefs.GetInt("LevelSave") >= 11)
		{
			_close[9].SetActive(false);
			_level[9].SetActive(true);
		}
		else
		{
			_close[9].SetActive(true);
			_level[9].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 12)
		{
			_close[10].SetActive(false);
			_level[10].SetActive(true);
		}
		else
		{
			_close[10].SetActive(true);
			_level[10].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 13)
		{
			_close[11].SetActive(false);
			_level[11].SetActive(true);
		}
		else
		{
			_close[11].SetActive(true);
			_level[11].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 14)
		{
			_close[12].SetActive(false);
			_level[12].SetActive(true);
		}
		else
		{
			_close[12].SetActive(true);
			_level[12].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 15)
		{
			_close[13].SetActive(false);
			_level[13].SetActive(true);
		}
		else
		{
			_close[13].SetActive(true);
			_level[13].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 16)
		{
			_close[14].SetActive(false);
			_level[14].SetActive(true);
		}
		else
		{
			_close[14].SetActive(true);
			_level[14].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 17)
		{
			_close[15].SetActive(false);
			_level[15].SetActive(true);
		}
		else
		{
			_close[15].SetActive(true);
			_level[15].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 18)
		{
			_close[16].SetActive(false);
			_level[16].SetActive(true);
		}
		else
		{
			_close[16].SetActive(true);
			_level[16].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 19)
		{
			_close[17].SetActive(false);
			_level[17].SetActive(true);
		}
		else
		{
			_close[17].SetActive(true);
			_level[17].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 20)
		{
			_close[18].SetActive(false);
			_level[18].SetActive(true);
		}
		else
		{
			_close[18].SetActive(true);
			_level[18].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 21)
		{
			_close[19].SetActive(false);
			_level[19].SetActive(true);
		}
		else
		{
			_close[19].SetActive(true);
			_level[19].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 22)
		{
			_close[20].SetActive(false);
			_level[20].SetActive(true);
		}
		else
		{
			_close[20].SetActive(true);
			_level[20].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 23)
		{
			_close[21].SetActive(false);
			_level[21].SetActive(true);
		}
		else
		{
			_close[21].SetActive(true);
			_level[21].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 24)
		{
			_close[22].SetActive(false);
			_level[22].SetActive(true);
		}
		else
		{
			_close[22].SetActive(true);
			_level[22].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 25)
		{
			_close[23].SetActive(false);
			_level[23].SetActive(true);
		}
		else
		{
			_close[23].SetActive(true);
			_level[23].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 26)
		{
			_close[24].SetActive(false);
			_level[24].SetActive(true);
		}
		else
		{
			_close[24].SetActive(true);
			_level[24].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 27)
		{
			_close[25].SetActive(false);
			_level[25].SetActive(true);
		}
		else
		{
			_close[25].SetActive(true);
			_level[25].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 28)
		{
			_close[26].SetActive(false);
			_level[26].SetActive(true);
		}
		else
		{
			_close[26].SetActive(true);
			_level[26].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 29)
		{
			_close[27].SetActive(false);
			_level[27].SetActive(true);
		}
		else
		{
			_close[27].SetActive(true);
			_level[27].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 30)
		{
			_close[28].SetActive(false);
			_level[28].SetActive(true);
		}
		else
		{
			_close[28].SetActive(true);
			_level[28].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 31)
		{
			_close[29].SetActive(false);
			_level[29].SetActive(true);
		}
		else
		{
			_close[29].SetActive(true);
			_level[29].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 32)
		{
			_close[30].SetActive(false);
			_level[30].SetActive(true);
		}
		else
		{
			_close[30].SetActive(true);
			_level[30].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 33)
		{
			_close[31].SetActive(false);
			_level[31].SetActive(true);
		}
		else
		{
			_close[31].SetActive(true);
			_level[31].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 34)
		{
			_close[32].SetActive(false);
			_level[32].SetActive(true);
		}
		else
		{
			_close[32].SetActive(true);
			_level[32].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 35)
		{
			_close[33].SetActive(false);
			_level[33].SetActive(true);
		}
		else
		{
			_close[33].SetActive(true);
			_level[33].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 36)
		{
			_close[34].SetActive(false);
			_level[34].SetActive(true);
		}
		else
		{
			_close[34].SetActive(true);
			_level[34].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 37)
		{
			_close[35].SetActive(false);
			_level[35].SetActive(true);
		}
		else
		{
			_close[35].SetActive(true);
			_level[35].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 38)
		{
			_close[36].SetActive(false);
			_level[36].SetActive(true);
		}
		else
		{
			_close[36].SetActive(true);
			_level[36].SetActive(false);
		}
		if(PlayerPrefs.GetInt("LevelSave") >= 39)
		{
			_close[37].SetActive(false);
			_level[37].SetActive(true);
		}
		else
		{
			_close[37].SetActive(true);
			_level[37].SetActive(false);
		}
		// Last slot: index 38 needs a stored value of 40 or more, so any value of 40 and above
		// unlocks all 39 slots, and larger values change nothing further.
		if(PlayerPrefs.GetInt("LevelSave") >= 40)
		{
			_close[38].SetActive(false);
			_level[38].SetActive(true);
		}
		else
		{
			_close[38].SetActive(true);
			_level[38].SetActive(false);
		}
	}
}

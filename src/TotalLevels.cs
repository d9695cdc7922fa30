using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sums the saved best scores of the forty levels into _totalNet, the total that the share buttons
/// send, and shows it beside the menu's "Score" label.
/// </summary>
public class TotalLevels : MonoBehaviour {
	public Text _total;
	public static int _totalNet;

	void Start ()
	{
		_totalNet = 0;
		for (int n = 1; n <= 40; n++) {
			_totalNet += PlayerPrefs.GetInt ("Score_" + n);
		}
		_total.text = _totalNet.ToString ();
	}
}

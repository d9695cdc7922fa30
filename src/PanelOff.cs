/*
 * Button handler that hides this object and shows _panel in its place.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelOff : MonoBehaviour
{
	public GameObject _panel;

	public void ClosePanel()
	{
		gameObject.SetActive (false);
		_panel.SetActive (true);
	}
}

using UnityEngine;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// The menu's counterpart of Button: once _event is set, Update closes the panel if close is set and
/// switches the camera blur to _blurCam, then clears the flags.
/// </summary>
public class MenuButton : MonoBehaviour {
	public GameObject _panel;
	public GameObject _camera;

	public static bool close;
	public static bool _event;
	public static bool _blurCam;

	void Update ()
	{
		if (_event) {
			if (close) {
				_panel.SetActive (false);
			}
			_camera.GetComponent<Blur> ().enabled = _blurCam;
			close = false;
			_event = false;
		}
	}
}

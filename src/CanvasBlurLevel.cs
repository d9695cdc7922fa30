/*
 * Puts this canvas in camera render mode once per request in i while Button._levelBlur holds, and
 * in overlay mode whenever it is false.
 */
using UnityEngine;

public class CanvasBlurLevel : MonoBehaviour {
	private Canvas _canvas;
	public static int i = 0;
	void Start () {
		_canvas = GetComponent<Canvas> ();
	}

	void Update ()
	{
		if (Button._levelBlur == true && i == 1) {
			_canvas.renderMode = RenderMode.ScreenSpaceCamera;
			i = 0;
		}
		if (Button._levelBlur == false) {
			_canvas.renderMode = RenderMode.ScreenSpaceOverlay;
		}

	}
}

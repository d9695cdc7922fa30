/*
 * Shows tutorial hints and hides each one once its PlayerPrefs key records that the player did
 * that action, such as the keys Hit sets on its buttons and shots. Start hides hints already
 * learned, and Update hides new ones each frame. With _tap set, the bullet hint gives way to the
 * tap-screen hint until a screen tap is recorded.
 */
using UnityEngine;

public class Lesson : MonoBehaviour {

	public GameObject[] _lessons;
	int i;
	public bool _tap = true;

	void Start ()
	{
		if (PlayerPrefs.GetInt ("TapBullet") == 1) {
			_lessons[0].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("TapPortal") == 1) {
			_lessons[1].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("TapScreen") == 1) {
			_lessons[2].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("TapRotate") == 1) {
			_lessons[3].SetActive (false);
		}	
	}
	
	void Update ()
	{
		if (_tap && PlayerPrefs.GetInt ("TapBullet") == 1 && i == 0) {
			_lessons[0].SetActive (false);
			_lessons[2].SetActive (true);
			i = 1;
		}

		if (PlayerPrefs.GetInt ("TapPortal") == 1) {
			_lessons[1].SetActive (false);
		}
		
		if (PlayerPrefs.GetInt ("TapScreen") == 1) {
			_lessons[2].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("TapRotate") == 1) {
			_lessons[3].SetActive (false);
		}

		if (_tap && PlayerPrefs.GetInt ("TapBullet") == 1 && PlayerPrefs.GetInt ("TapScreen") == 0) {
			_lessons[2].SetActive (true);
		}
	}
}

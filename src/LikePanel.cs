/*
 * Shows a prompt panel on start only while StartRec is 0 or less and LikeToGame is 0, then sets
 * StartRec to 1 even when the panel stays hidden. Each button closes the panel, plays the click
 * and clears the blur flags; Yes also saves LikeToGame and opens a web address.
 */
using UnityEngine;

public class LikePanel : MonoBehaviour {

	public AudioSource _button;
	public GameObject _panel;
	public static int _likeBlur;

	void Start () {
		Debug.Log(PlayerPrefs.GetInt("LikeToGame"));
		if(PlayerPrefs.GetInt("StartRec") <= 0)
		{
			if(PlayerPrefs.GetInt("LikeToGame") == 0){
				_panel.SetActive(true);
				
				Button._levelBlurOn = true;
				CanvasBlurLevel.i = 1;
				Button._levelBlur = true;
					
			}
		
			PlayerPrefs.SetInt("StartRec",1);
		}
	
	}
	
	public void  No(){
		_panel.SetActive(false);
		
		_button.Play();
		Button._levelBlur = false;
		_likeBlur = 0;
	}
	
	public void Yes(){
		_panel.SetActive(false);
		
		_button.Play();
		PlayerPrefs.SetInt("LikeToGame",1);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.portalBalls.caldara");
		Button._levelBlur = false;
		_likeBlur = 0;
	}
	public void Later(){
		_panel.SetActive(false);
		
		_button.Play();
		Button._levelBlur = false;
		_likeBlur = 0;
	}
}

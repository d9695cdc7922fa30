using UnityEngine;

public class AnButton : MonoBehaviour {

	private Animator _anim;
	// Use this for initialization
	void Start () {
		_anim = GetComponent<Animator> ();
	}
	
	/// <summary>
	/// Does nothing unless a menu button set Button._event, so extra calls are harmless.
	/// </summary>
	public void CloseMenu ()
	{
		if (Button._event) {
			Button.menuClose = false;
			Button.resume = false;
			Button._event = false;
		}
	}
	// Update is called once per frame
	void Update () {
		_anim.SetBool ("Resume", Button.resume);
	}
}

/*
 * Activates Google Play Games and starts sign-in only on the first Start per app run, via a static
 * flag; also reports one achievement complete.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


public class GPGamesLogin : MonoBehaviour {

	// Use this for initialization
	public static int i = 0;
	void Start () {

		if(i == 0)
		{
			i = 1;
			GooglePlayGames.PlayGamesPlatform.Activate(); 
			Social.localUser.Authenticate((bool success) => {});
		}
	
	}
	
	public void Acchive () 
	{
		Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100f, (bool success) => {});
	}
}

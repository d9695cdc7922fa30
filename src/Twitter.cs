/*
 * Opens a tweet page whose text, link, related account and language come from the four inspector
 * fields, concatenated into the query without escaping.
 */
using UnityEngine;

public class Twitter : MonoBehaviour
{
	public string aplicationLink="https://play.google.com/store/apps/details?id=com.balance2D.caldara";
	public string text = "Balance 2D";
	public string related = "0000000";
	public string lang = "en";

	public void TButton()
	{
			Application.OpenURL ("http://twitter.com/intent/tweet?text=" + text + "&url=" + aplicationLink + "&related=" + related + "&lang=" + lang);
	
	}
}

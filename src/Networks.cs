/*
 * Opens a share page on VK, Twitter or Facebook carrying the player's score from
 * TotalLevels._totalNet, for use as button handlers. Each handler plays the click sound, then
 * reads the Localization preference and picks the English, Russian or Spanish text for values 0, 1
 * and 2. Any other value opens nothing. The inspector strings are concatenated straight into the
 * query, so the VK and Twitter handlers pass them unescaped, while the Facebook handler escapes
 * every variable value.
 */
using UnityEngine;

public class Networks : MonoBehaviour
{
	public AudioSource _sound;
	public string vk;
	public string twiter;
	public string _name;
	public string caption;
	public string description;
	public string captionRus;
	public string descriptionRus;
	public string captionSpa;
	public string descriptionSpa;
	public string redirectUri;
	/// <summary>
	/// Store link shared by all three handlers. It is private, so unlike the captions it cannot be
	/// changed from the inspector.
	/// </summary>
	string aplicationLink="https://play.google.com/store/apps/details?id=com.portalBalls.caldara";
	public string title = "Balance 2D";
	public string textEnglish = "Мой счёт ";
	public string textRussian = "Мой счёт ";
	public string textSpanish = "Мой счёт ";
	/// <summary>
	/// Image passed to the VK share page. The Facebook dialog uses its own literal picture address
	/// instead.
	/// </summary>
	string imageUrl = "http://caldara.example/css/LogoFace.png";
	// Это ссылки переменные.
	public string textEnglishTwitter = "Balance 2D";
	public string textRussianTwitter = "Balance 2D";
	public string textSpanishTwitter = "Balance 2D";
	/// <summary>
	/// Appended as the related parameter of every tweet.
	/// </summary>
	public string related = "0000000";
	public string lang = "en";
	/// <summary>
	/// Sent as app_id in every Facebook feed dialog address.
	/// </summary>
	public string appId = "YOUR_FACEBOOK_APP_ID";




	public void VkButton()
	{
		_sound.Play ();

		// Each test re-reads Localization and the three ifs are independent, so exactly one page
		// opens for 0, 1 or 2. Example: Localization 1 and a score of 40 give a description made
		// of textRussian, then 40, then the Russian word for points.
		if (PlayerPrefs.GetInt ("Localization") == 0)
			Application.OpenURL ("http://m.vk.com/share.php?url=" + aplicationLink + "&title=" + title + "&description=" + textEnglish + TotalLevels._totalNet + " points&image=" + imageUrl);
		if (PlayerPrefs.GetInt ("Localization") == 1)
			Application.OpenURL ("http://m.vk.com/share.php?url=" + aplicationLink + "&title=" + title + "&description=" + textRussian + TotalLevels._totalNet + " очков&image=" + imageUrl);
		if (PlayerPrefs.GetInt ("Localization") == 2)
			Application.OpenURL ("http://m.vk.com/share.php?url=" + aplicationLink + "&title=" + title + "&description=" + textSpanish + TotalLevels._totalNet + " puntos&image=" + imageUrl);

	}


	public void TButton()
	{
		_sound.Play ();

		// The score and the store link both go inside the text parameter, separated by three
		// spaces and followed by fixed hashtags. related is added as its own parameter.
		if (PlayerPrefs.GetInt ("Localization") == 0)
			Application.OpenURL ("http://twitter.com/intent/tweet?text=" + textEnglishTwitter + TotalLevels._totalNet +" points"+ "   " + aplicationLink + " #portalballs #caldara #android" + "&related=" + related);
		if (PlayerPrefs.GetInt ("Localization") == 1)
			Application.OpenURL ("http://twitter.com/intent/tweet?text=" + textRussianTwitter + TotalLevels._totalNet + " очков" + "   " + aplicationLink + " #portalballs #caldara #android"+ "&related=" + related);
		if (PlayerPrefs.GetInt ("Localization") == 2)
			Application.OpenURL ("http://twitter.com/intent/tweet?text=" + textSpanishTwitter + TotalLevels._totalNet +" puntos"+ "   " + aplicationLink + " #portalballs #caldara #android"+ "&related=" + related);

	}

	/// <summary>
	/// Link, name, caption, description with the score and redirect are each escaped, so an
	/// ampersand in them stays in its own value.
	/// </summary>
	public void FButton()
	{
		_sound.Play ();

		// Only caption and description have per-language fields. Name, link, picture and
		// redirect_uri are the same in every branch.
		if (PlayerPrefs.GetInt ("Localization") == 0)
			Application.OpenURL ("http://www.facebook.com/dialog/feed?app_id=" + appId + "&link=" + WWW.EscapeURL (aplicationLink) + 
				"&picture=http://caldara.example/css/LogoFace.png" + "&name=" + WWW.EscapeURL (_name) + "&caption=" + WWW.EscapeURL (caption) +
				"&description=" + WWW.EscapeURL (description + TotalLevels._totalNet + " points") 
				+ "&redirect_uri=" + WWW.EscapeURL (redirectUri));
		if (PlayerPrefs.GetInt ("Localization") == 1)
			Application.OpenURL ("http://www.facebook.com/dialog/feed?app_id=" + appId + "&link=" + WWW.EscapeURL (aplicationLink) + 
				"&picture=http://caldara.example/css/LogoFace.png"  + "&name=" + WWW.EscapeURL (_name) + "&caption=" + WWW.EscapeURL (captionRus) + 
				"&description=" + WWW.EscapeURL (descriptionRus + TotalLevels._totalNet + " очков") 
				+ "&redirect_uri=" + WWW.EscapeURL (redirectUri));
		if (PlayerPrefs.GetInt ("Localization") == 2)
			Application.OpenURL ("http://www.facebook.com/dialog/feed?app_id=" + appId + "&link=" + WWW.EscapeURL (aplicationLink) + 
				"&picture=http://caldara.example/css/LogoFace.png" + "&name=" + WWW.EscapeURL (_name) + "&caption=" + WWW.EscapeURL (captionSpa) + 
				"&description=" + WWW.EscapeURL (descriptionSpa + TotalLevels._totalNet + " puntos") 
				+ "&redirect_uri=" + WWW.EscapeURL (redirectUri));

	}
}

// Stand-ins for the outside services the game calls: the blur image effect, the ad service, the
// sign-in service and ZPlayerPrefs, an encrypted store.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>An image effect of the renderer: a plain component here.</summary>
	public class Blur : MonoBehaviour { }
}

namespace AppodealAds.Unity.Api
{
	/// <summary>The ad service: nothing is loaded here, and a shown ad is printed.</summary>
	public static class Appodeal
	{
		public static void setLogging (bool logging) { }
		public static void initialize (string appKey, int adTypes) { }
		public static bool isLoaded (int adType) => false;
		public static void show (int adType) => Console.WriteLine ("ad " + adType);
	}
}

namespace GooglePlayGames
{
	/// <summary>The sign-in service: a plain stand-in.</summary>
	public class PlayGamesPlatform
	{
		public static void Activate () { }
	}
}

namespace GooglePlayGames.BasicApi
{
	/// <summary>Only its namespace is used.</summary>
	public class CommonTypes { }
}

/// <summary>
/// Keeps ints in PlayerPrefs with keys and values encrypted (AES) by a key made from the password and
/// salt given to Initialize, so a value written under one password is not read under another.
/// </summary>
public static class ZPlayerPrefs
{
	static byte[] _key, _iv;

	public static void Initialize (string password, string salt)
	{
		byte[] bytes = Rfc2898DeriveBytes.Pbkdf2 (password, Encoding.UTF8.GetBytes (salt), 1000, HashAlgorithmName.SHA256, 48);
		_key = bytes[..32];
		_iv = bytes[32..];
	}

	static Aes Cipher ()
	{
		Aes aes = Aes.Create ();
		aes.Key = _key;
		return aes;
	}

	static string Encrypt (string s)
	{
		using Aes aes = Cipher ();
		return Convert.ToBase64String (aes.EncryptCbc (Encoding.UTF8.GetBytes (s), _iv));
	}

	public static int GetInt (string key)
	{
		string k = Encrypt (key);
		if (!PlayerPrefs.HasKey (k)) return 0;
		using Aes aes = Cipher ();
		return int.Parse (Encoding.UTF8.GetString (aes.DecryptCbc (Convert.FromBase64String (PlayerPrefs.GetString (k)), _iv)), CultureInfo.InvariantCulture);
	}

	public static void SetInt (string key, int value) => PlayerPrefs.SetString (Encrypt (key), Encrypt (value.ToString (CultureInfo.InvariantCulture)));
}

/*
 * Opens the VK share page for the store link, with a description made of the fixed text followed
 * by TotalLevels._totalNet. All values are concatenated into the query without escaping.
 */
using UnityEngine;

public class Vk : MonoBehaviour
{
	public string aplicationLink="https://play.google.com/store/apps/details?id=com.balance2D.caldara";
	public string title = "Balance 2D";
	public string description = "Мой счёт ";
	public string imageUrl = "http://i69.fastpic.ru/big/2015/1008/25/1e7e1f4328b652e255339b4424f58125.png";

	public void VkButton()
	{

		Application.OpenURL ("http://m.vk.com/share.php?url=" + aplicationLink + "&title=" + title + "&description=" + description + TotalLevels._totalNet + "&image=" + imageUrl);
	}
}

using UnityEngine;

/// <summary>
/// Loads the card and head pictures into UITextures.
/// </summary>
public class ImageManager
{
	public static string imagePath = "Images/";

	public void LoadPic(string path, string fileName, UITexture texture)
	{
		texture.mainTexture = Resources.Load<Texture2D>(path + fileName);
	}
}

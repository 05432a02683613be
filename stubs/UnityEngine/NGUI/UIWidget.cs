// Stand-in for NGUI's UIWidget, UILabel, UISprite and UITexture, used so the project's scripts can run outside the engine.
using System;
using UnityEngine;

/// <summary>
/// Something drawn on the UI, in a colour.
/// </summary>
public class UIWidget : MonoBehaviour
{
	public UIWidget()
	{
		color = Color.white;
	}

	public Color color { get; set; }
}

/// <summary>
/// A text. The console is the game's screen here: when the text changes while the label's object is
/// active, the label writes "name: text" as one line to standard output (a line break in the text
/// is written as \n).
/// </summary>
public class UILabel : UIWidget
{
	private string labelText = "";

	public string text
	{
		get { return labelText; }
		set
		{
			if (labelText == value)
				return;
			labelText = value;
			if (gameObject.activeInHierarchy)
				Console.Out.WriteLine(gameObject.name + ": " + (value ?? "").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n"));
		}
	}
}

/// <summary>
/// A picture from an atlas, chosen by name.
/// </summary>
public class UISprite : UIWidget
{
	public string spriteName { get; set; }
	public UIAtlas atlas { get; set; }
}

/// <summary>
/// A picture shown from a texture.
/// </summary>
public class UITexture : UIWidget
{
	public Texture2D mainTexture { get; set; }
}

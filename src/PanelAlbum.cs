using System;
using System.Collections.Generic;
using UnityEngine;
using Dradenia.Network;

public class PanelAlbum : MonoBehaviour
{
	public Dictionary<uint, albumShot> sAlbumShotMap = new Dictionary<uint, albumShot>();
}

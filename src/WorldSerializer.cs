using UnityEngine;
using System.IO;

/// <summary>
/// Saves the map's child blocks, one "Name,x,y,z" line each, to the map's file.
/// </summary>
public static class WorldSerializer {

	public static void SaveMap(string mapName)
	{
		string data = string.Empty;
		// Rounded to whole units, as pos.txt is.
		foreach (Transform block in GameObject.Find (mapName).transform) {
			data += block.gameObject.name + "," + Mathf.RoundToInt (block.position.x) + "," + Mathf.RoundToInt (block.position.y) + "," + Mathf.RoundToInt (block.position.z) + "\n";
		}
		File.WriteAllText (Application.persistentDataPath + "/" + mapName + ".txt", data);
	}
}

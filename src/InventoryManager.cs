/*
 * Keeps the inventory as the fields of a comma-separated inv.txt in persistent storage, where
 * field 0 is the pickaxe and fields 1–8 are block counts. Start creates the file from blankFile if
 * it is absent, loads it and refreshes the labels. AddBlock and RemoveBlock change one count, then
 * Save rewrites the whole file and refreshes GameUI again.
 */
using UnityEngine;
using System.IO;

public class InventoryManager : MonoBehaviour {

	public string[] invFile;
	private string blankFile = "1,0,0,0,0,0,0,0,0";
	private string blankFile2 = "50,100,50";

	void Start()
	{
			if (!File.Exists (Application.persistentDataPath + "/inv.txt")) {
				FileStream f = new FileStream(Application.persistentDataPath+ "/inv.txt", FileMode.CreateNew);
				f.Close();
				File.AppendAllText(Application.persistentDataPath + "/inv.txt", blankFile);
			}
		
		Load ();
		GetComponent<GameUI>().UpdateTextInventory ();
	}



	public int GetPickaxe()
	{
		return int.Parse (invFile [0]);
	}

	public int GetBlockAmount(int bType)
	{
		// bType is a slot number such as those BlockInt returns, 1–8.
		return int.Parse (invFile [bType]);
	}

	public void AddBlock(int bType, int amount)
	{
		int invValue = int.Parse (invFile [bType]);
		invValue += amount;
		invFile [bType] = invValue.ToString ();
		Save ();
	}

	public void RemoveBlock(int bType, int amount)
	{
		int invValue = int.Parse (invFile [bType]);
		invValue -= amount;
		invFile [bType] = invValue.ToString();
		Save ();
	}

	public int BlockInt(string Name)
	{
		if (Name == "Sand")	//1
			return 1;
		if (Name == "Cobble")//2
			return 2;
		if (Name == "Sandbrick")//3
			return 3;
		if (Name == "Wood")//4
			return 4;
		if (Name == "Stonebrick")//5
			return 5;
		if (Name == "Glass")//6
			return 6;
		if (Name == "Brick")//7
			return 7;
		if (Name == "Stone")//8
			return 8;

		// Any name without a match returns 0.
		return 0;
	}

	public void UpgradePickaxe(int newPick)
	{
		// Changes only the in-memory value; the file keeps the old pickaxe until the next Save.
		invFile [0] = newPick.ToString();
	}

	public void Load()
	{
		string data = File.ReadAllText (Application.persistentDataPath + "/inv.txt");
		// The fields stay strings, and each getter parses its field when asked.
		invFile = data.Split (',');
	}

	public void Save()
	{
		string data = string.Empty;
		// Writes exactly nine fields with no trailing comma, e.g. 1,0,0,0,0,0,0,0,0.
		for (int i = 0; i <= 8; i++) {
			data += invFile[i];
			if (i!=8)
				data += ",";
		}
		File.WriteAllText (Application.persistentDataPath + "/inv.txt", data);
		print (File.ReadAllText (Application.persistentDataPath + "/inv.txt"));
		GetComponent<GameUI>().UpdateTextInventory ();
	}

	public void SavePosition(int x, int y, int z)
	{
		File.WriteAllText (Application.persistentDataPath + "/pos.txt", x.ToString() + "," + y.ToString() + "," + z.ToString());
	}
}

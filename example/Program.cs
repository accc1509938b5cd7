/*
 * Builds a small scene in code: a player carrying CharacterController, Jump, GameUI and
 * InventoryManager, two inventory pages of four Text objects each, a change button, a three-block
 * map and a loading object. It then sends Start to the player and the loading object. Main reads
 * one command per input line and routes it to GameUI, Jump or InventoryManager. It then advances
 * 60 frames and prints the panel state, every findable text, the pickaxe level and the player's
 * height. The static player and loading fields are shared with the tests, which call LoadScene
 * again; GameObject.Find returns the newest active match.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part: builds the scene, sends Start and Update, and taps the buttons
/// that each line of standard input names.
/// </summary>
public class Program {
	public static GameObject player;
	public static GameObject loading;

	public static void LoadScene ()
	{
		player = new GameObject ("Player");
		player.AddComponent<CharacterController> ();
		player.AddComponent<Jump> ();
		GameUI ui = player.AddComponent<GameUI> ();
		player.AddComponent<InventoryManager> ();
		ui.inv1 = new GameObject ("Inventory1");
		ui.inv2 = new GameObject ("Inventory2");
		// Texts 1 to 4 go under inv1 and texts 5 to 8 under inv2, so Text6 is the second slot of
		// page two.
		for (int i = 1; i <= 8; i++) {
			GameObject text = new GameObject ("Text" + i);
			text.AddComponent<Text> ();
			text.transform.SetParent ((i <= 4 ? ui.inv1 : ui.inv2).transform);
		}
		GameObject change = new GameObject ("Change");
		ui.change = change.AddComponent<Button> ();
		change.AddComponent<Image> ();
		ui.right = new Sprite ();
		ui.left = new Sprite ();
		GameObject map = new GameObject ("TheMap");
		string[] blocks = { "Sand", "Cobble", "Wood" };
		for (int i = 0; i < blocks.Length; i++) {
			GameObject block = new GameObject (blocks[i]);
			// Blocks sit 1.6 apart: Sand at 0, Cobble at 1.6, Wood at 3.2. Saving rounds these to
			// 0, 2 and 3.
			block.transform.position = new Vector3 (i * 1.6f, 0, 0);
			block.transform.SetParent (map.transform);
		}
		loading = new GameObject ("Loading");
		loading.AddComponent<Loading> ().loadingPanel = new GameObject ("LoadingPanel");
		// Start is sent once, here, after every object and field above is set; nothing else in
		// this program sends it.
		player.SendMessage ("Start");
		loading.SendMessage ("Start");
	}

	/// <summary>
	/// Each pass is one frame: the player's components get Update, then the loading object's. With
	/// deltaTime at 1/60, n = 60 is one second.
	/// </summary>
	public static void Frames (int n)
	{
		for (int i = 0; i < n; i++) {
			player.SendMessage ("Update");
			loading.SendMessage ("Update");
		}
	}

	public static void Main ()
	{
		LoadScene ();
		InventoryManager inventory = player.GetComponent<InventoryManager> ();
		string line;
		while ((line = System.Console.ReadLine ()) != null) {
			// Commands look like "add Sand 5", "remove Sand 2", "pickaxe 4", "jump", "change" or
			// "save". Any other word still advances 60 frames and prints a line.
			string[] word = line.Split (' ');
			if (word[0] == "change")
				player.GetComponent<GameUI> ().Change ();
			if (word[0] == "save")
				player.GetComponent<GameUI> ().Save ();
			if (word[0] == "jump")
				player.GetComponent<Jump> ().jump ();
			if (word[0] == "add")
				inventory.AddBlock (inventory.BlockInt (word[1]), int.Parse (word[2]));
			if (word[0] == "remove")
				inventory.RemoveBlock (inventory.BlockInt (word[1]), int.Parse (word[2]));
			if (word[0] == "pickaxe")
				inventory.UpgradePickaxe (int.Parse (word[1]));
			Frames (60);
			// The line starts with "loading" while the panel is active and "loaded" after it
			// hides.
			string screen = loading.GetComponent<Loading> ().loadingPanel.activeSelf ? "loading" : "loaded";
			for (int i = 1; i <= 8; i++) {
				GameObject text = GameObject.Find ("Text" + i);
				// Find skips texts whose page is inactive, so only the shown page's four texts are
				// printed.
				if (text != null)
					screen += " Text" + i + "=" + text.GetComponent<Text> ().text;
			}
			System.Console.WriteLine (screen + " pickaxe=" + inventory.GetPickaxe () + " y=" + player.transform.position.y.ToString ("0.00"));
		}
	}
}

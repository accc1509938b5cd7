/*
 * Checks the scene through its files and texts: inventory saving and reloading, page switching,
 * position and map saving, jumping, and the loading panel's timing. xUnit builds a new Tests
 * instance per test, so each test gets its own temp directory and a freshly loaded scene. The
 * static list of GameObjects keeps growing across tests, and name lookups reach the newest active
 * object.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Tests {
	InventoryManager inventory;
	GameUI ui;

	public Tests ()
	{
		// The directory is set before LoadScene, so the inv.txt written at Start lands in this
		// test's folder.
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		Program.LoadScene ();
		inventory = Program.player.GetComponent<InventoryManager> ();
		ui = Program.player.GetComponent<GameUI> ();
	}

	static string Read (string name)
	{
		return File.ReadAllText (Application.persistentDataPath + "/" + name);
	}

	static string Shown (int i)
	{
		return GameObject.Find ("Text" + i).GetComponent<Text> ().text;
	}

	[Fact]
	public void StartMakesInventoryAndShowsPageOne ()
	{
		// A new inventory is saved as 1 followed by eight zero counts.
		Assert.Equal ("1,0,0,0,0,0,0,0,0", Read ("inv.txt"));
		Assert.Equal ("0", Shown (1));
		Assert.True (ui.inv1.activeSelf);
		Assert.False (ui.inv2.activeSelf);
	}

	[Fact]
	public void BlocksAreCountedSavedAndLoaded ()
	{
		inventory.AddBlock (inventory.BlockInt ("Sand"), 5);
		inventory.RemoveBlock (inventory.BlockInt ("Sand"), 2);
		Assert.Equal ("1,3,0,0,0,0,0,0,0", Read ("inv.txt"));
		Assert.Equal ("3", Shown (1));
		inventory.UpgradePickaxe (4);
		// The upgrade is not written yet. The file turns to "4,..." only when the next AddBlock
		// saves.
		Assert.StartsWith ("1,", Read ("inv.txt"));
		inventory.AddBlock (inventory.BlockInt ("Wood"), 1);
		Assert.Equal ("4,3,0,0,1,0,0,0,0", Read ("inv.txt"));
		// Reloading reads the saved file back, so the count of 3 and pickaxe 4 return.
		Program.LoadScene ();
		Assert.Equal ("3", Shown (1));
		Assert.Equal (4, Program.player.GetComponent<InventoryManager> ().GetPickaxe ());
		// An unknown block name maps to index 0.
		Assert.Equal (0, inventory.BlockInt ("Dirt"));
	}

	[Fact]
	public void ChangeSwitchesPages ()
	{
		// Glass appears on Text6, on page two, so it is checked after switching.
		inventory.AddBlock (inventory.BlockInt ("Glass"), 2);
		ui.Change ();
		Assert.Equal ("2", Shown (6));
		Assert.False (ui.inv1.activeSelf);
		Assert.Same (ui.left, ui.change.GetComponent<Image> ().sprite);
		ui.Change ();
		Assert.Equal ("0", Shown (1));
		Assert.False (ui.inv2.activeSelf);
		Assert.Same (ui.right, ui.change.GetComponent<Image> ().sprite);
	}

	[Fact]
	public void SaveWritesPositionAndMap ()
	{
		Program.player.transform.position = new Vector3 (1.4f, 2.6f, -3.2f);
		ui.Save ();
		// 1.4, 2.6 and -3.2 round to 1, 3 and -3.
		Assert.Equal ("1,3,-3", Read ("pos.txt"));
		Assert.Equal ("Sand,0,0,0\nCobble,2,0,0\nWood,3,0,0\n", Read ("TheMap.txt"));
	}

	[Fact]
	public void JumpRisesOnlyFromTheGround ()
	{
		Jump jump = Program.player.GetComponent<Jump> ();
		// One frame first calls Move, which sets isGrounded; before that it is false.
		Program.Frames (1);
		jump.jump ();
		Program.Frames (30);
		Assert.True (Program.player.transform.position.y > 3);
		// A second jump in the air; 120 more frames bring the player back to y = 0.
		jump.jump ();
		Program.Frames (120);
		Assert.Equal (0, Program.player.transform.position.y);
		Assert.False (jump.jumping);
	}

	[Fact]
	public void LoadingPanelHidesAfterFiveToNineSeconds ()
	{
		GameObject panel = Program.loading.GetComponent<Loading> ().loadingPanel;
		// 299 frames is about 4.98 seconds, just under five. 299 + 243 = 542 frames is about 9.03
		// seconds, just past nine.
		Program.Frames (299);
		Assert.True (panel.activeSelf);
		Program.Frames (243);
		Assert.False (panel.activeSelf);
	}
}

/*
 * Shows a two-page inventory. Start opens the first panel. Change swaps the panels, flips the
 * button arrow and refreshes the counts. UpdateTextInventory fills the labels with counts from the
 * InventoryManager on the same object, and Save stores the map and the rounded player position.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameUI : MonoBehaviour {
	public GameObject inv1;
	public GameObject inv2;
	bool craftopen;
	int invpage = 1;
	public Button change;
	public Sprite right;
	public Sprite left;

	void Start()
	{
		inv1.SetActive(true);
		inv2.SetActive(false);
	}

	public void Save()
	{
		WorldSerializer.SaveMap ("TheMap");
		GetComponent<InventoryManager> ().SavePosition (Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y), Mathf.RoundToInt(transform.position.z));
	}

	public void UpdateTextInventory()
	{
		// Page 1 shows slots 1–4 and page 2 shows slots 5–8; slot 0 holds the pickaxe and has no
		// label.
		if (invpage == 1) {
			for(int i = 1; i <= 4; i++){
				// GameObject.Find only returns active objects, so each label looked up here must
				// be active at this point.
				GameObject textGameObject = GameObject.Find("Text" + i.ToString());
				Text textObj = textGameObject.GetComponent<Text>();
				textObj.text = GetComponent<InventoryManager>().GetBlockAmount(i).ToString();
			}

		}

		else{
			for(int i = 5; i <= 8; i++){
				GameObject textGameObject = GameObject.Find("Text" + i.ToString());
				Text textObj = textGameObject.GetComponent<Text>();
				textObj.text = GetComponent<InventoryManager>().GetBlockAmount(i).ToString();
			}
		}
	}

	public void Change()
	{
		if (invpage == 1) {
			inv1.SetActive (false);
			inv2.SetActive (true);
			invpage = 2;
			change.GetComponent<Image>().sprite = left;
			UpdateTextInventory();
		}
		else {
			inv1.SetActive (true);
			inv2.SetActive (false);
			invpage = 1;
			change.GetComponent<Image>().sprite = right;
			UpdateTextInventory ();
		}
	}
}

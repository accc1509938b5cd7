/*
 * Shows the loading panel until a random delay has passed, then hides it.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	private float loadingTime;
	public GameObject loadingPanel;
	private float timeLoaded;
	private bool stopCounting;

	void Start()
	{
		// The integer overload of Range excludes the maximum, so the delay is 5 to 9 seconds.
		loadingTime = Random.Range (5,10);

		loadingPanel.SetActive (true);
	}

	void Update()
	{
		if (timeLoaded >= loadingTime) {
			stopCounting = true;
			loadingPanel.SetActive(false);
		}

		if (stopCounting == false)
			timeLoaded += Time.deltaTime;
	}

}

/*
 * Initializes ads when the platform supports them, then polls the saved "deger" counter every
 * frame and shows an ad when it reaches 3.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Reklam : MonoBehaviour {
	public int reklamobje;


	void Awake()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_GAME_ID", false);
		}
		else
		{
			Debug.Log("Platform not supported");
		}
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		reklamobje = PlayerPrefs.GetInt ("deger");

		if (reklamobje == 3) 
		{
			Advertisement.Show(null, new ShowOptions());
			// Resetting to 0 stops the same value from triggering another ad on the next frame.
			PlayerPrefs.SetInt ("deger", 0);
		}
	}
}

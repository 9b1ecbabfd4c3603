/*
 * Restores the saved sound on/off choice from PlayerPrefs when the scene starts and bumps a
 * persistent start counter. It also provides public handlers that load scenes, toggle sound, swap
 * paired on-screen images and open store pages. The two sound keys are always written as a pair,
 * one set to 1 and the other to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class durumlar : MonoBehaviour {

	public int levelstate;
	public GameObject sesver;
	public GameObject sesazalt;
	public Image R;
	public Image D;
	public Image gas;
	public Image fren;
	public int Sesacik;
	public int Seskapali; 

	void Start () {
			// Missing keys read as 0, so on a first run neither branch matches, and volume and
			// button visibility keep their scene values.
			Sesacik = PlayerPrefs.GetInt("Sesacik");
			Seskapali = PlayerPrefs.GetInt("Seskapali");

	if ( Sesacik == 1){
sesazalt.SetActive(true);
sesver.SetActive(false);
AudioListener.volume = 1;}



else if (	Seskapali == 1) {
AudioListener.volume = 0;
sesazalt.SetActive(false);
sesver.SetActive(true);
}
		// NextLevel loads this index plus 1 and Restart reloads it.
		levelstate = Application.loadedLevel;
		// Adds 1 to the stored "deger" count each time this scene starts.
		PlayerPrefs.SetInt("deger", PlayerPrefs.GetInt("deger") + 1);
		D.enabled = true;
		R.enabled= false;
		gas.enabled = true;
		fren.enabled= false;
	}

	// Update is called once per frame
	void Update () {

	}

public void NextLevel (){

Application.LoadLevel (levelstate + 1);
}

public void anamenu(){
Application.LoadLevel (1);

}

public void market(){
	Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
}

public void Restart (){
	Application.LoadLevel (levelstate);
}

public void MenuLevel(){
	Application.LoadLevel ("levelmenu");
}

public void SeSver(){

	PlayerPrefs.SetInt("Sesacik", 1);
	PlayerPrefs.SetInt("Seskapali", 0);
	AudioListener.volume = 1;
	sesazalt.SetActive(true);
	sesver.SetActive(false);
}
public void SeSazalt(){
	PlayerPrefs.SetInt("Sesacik", 0);
	PlayerPrefs.SetInt("Seskapali", 1);
	AudioListener.volume = 0;
	sesver.SetActive(true);
	sesazalt.SetActive(false);
}

/// <summary>
/// R1 and D1 flip the same four images in opposite directions, and R1 repeats the layout that Start
/// sets.
/// </summary>
public void R1(){
		D.enabled = true;
		R.enabled= false;
		gas.enabled = true;
		fren.enabled= false;
}

public void D1(){
		R.enabled = true;
		D.enabled= false;
		gas.enabled = false;
		fren.enabled= true;
}

public void marketgit (){
Application.OpenURL("https://play.google.com/store/apps/details?id=com.VALLABEX.RealCarParking3D");

}

}

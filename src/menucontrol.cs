/*
 * Switches the menu between a main view and a settings view by toggling the same ten objects. It
 * saves the audio and control-scheme choices to PlayerPrefs.
 */
using UnityEngine;

public class menucontrol : MonoBehaviour {
	public GameObject play1;
	public GameObject controle;
	public GameObject controle1;
	public GameObject auıdooff;
	public GameObject audıoon;
	public GameObject back1;
	public GameObject audıo ;

	public GameObject wheel1;
	public GameObject arrow1;
	public GameObject accel1;

	// Use this for initialization
	void Start () 
	
	{
		// Start and back set the identical main-view state, and controlm sets exactly the opposite
		// state for all ten objects.
		play1.SetActive (true);
		controle.SetActive (true);
		controle1.SetActive (false);
		auıdooff.SetActive (false);
		audıoon.SetActive (false);
		back1.SetActive (false);
		audıo.SetActive (false);
		wheel1.SetActive (false);
		arrow1.SetActive (false);
		accel1.SetActive (false);



		}

	// Update is called once per frame
	void Update () {
	
	}
	public void sesazalt()
	{
		// "Sesacik" and "Seskapali" are always written as opposite flags, and the volume change
		// takes effect immediately.
		PlayerPrefs.SetInt("Sesacik" , 0);
		PlayerPrefs.SetInt("Seskapali" , 1);
		AudioListener.volume = 0;

	}

	public void sesver()
	{
		PlayerPrefs.SetInt("Sesacik" , 1);
		PlayerPrefs.SetInt("Seskapali" , 0);
		AudioListener.volume = 1;
		
	}
	public void accel()
	{
		// Each scheme method sets its own key to 1 and the other two to 0, so only one scheme is
		// marked at a time.
		PlayerPrefs.SetInt("accel" , 1);
		PlayerPrefs.SetInt("wheel" , 0);
		PlayerPrefs.SetInt("arrow" , 0);




	}
	public void  wheel()
	{
		
		PlayerPrefs.SetInt("wheel" , 1);
		PlayerPrefs.SetInt("accel" , 0);
		PlayerPrefs.SetInt("arrow" , 0);


		
	}
	
	public void arrow()
	{
		
		PlayerPrefs.SetInt("arrow" , 1);
		PlayerPrefs.SetInt("wheel" , 0);
		PlayerPrefs.SetInt("accel" , 0);


		
	}



	public void play()
	
	{
		// Loads the scene by name, so a scene called "levelmenu" must be included in the build.
		Application.LoadLevel ("levelmenu");

		}

	public void controlm()
	{
		play1.SetActive (false);
		controle.SetActive (false);
		controle1.SetActive (true);
		auıdooff.SetActive (true);
		audıoon.SetActive (true);
		back1.SetActive (true);
		audıo.SetActive (true);
		wheel1.SetActive (true);
		arrow1.SetActive (true);
		accel1.SetActive (true);

	}
	public void back()
	{
		play1.SetActive (true);
		controle.SetActive (true);
		controle1.SetActive (false);
		auıdooff.SetActive (false);
		audıoon.SetActive (false);
		back1.SetActive (false);
		audıo.SetActive (false);
		wheel1.SetActive (false);
		arrow1.SetActive (false);
		accel1.SetActive (false);

		
	}

}

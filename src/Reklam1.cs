using UnityEngine;

public class Reklam1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}

/*
 * Keeps the object carrying this component alive across scene loads from Start onward.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
	
	void Start () {
		GameObject.DontDestroyOnLoad (gameObject);
	}
}

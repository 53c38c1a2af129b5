/*
 * Holds a public Quit method that a UI button event can target.
 */
using UnityEngine;

public class QuitApplication : MonoBehaviour {

	public void Quit(){
		Application.Quit();
	}
}

/*
 * Menu actions: show a loading object and load a named scene, or quit.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MainMenu : MonoBehaviour {

    public GameObject Loading;

	public void LoadLevel (string name){ 
        Loading.SetActive(true);
		SceneManager.LoadScene (name);
	}

	public void Exit () { 
		Application.Quit ();
	}


}

using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
        Time.timeScale = 1;
        // The string names the coroutine below, not the Menu class.
        StartCoroutine("Menu");
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    IEnumerator Menu()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel("MainMenu");
    }
}

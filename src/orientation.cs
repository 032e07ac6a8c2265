using UnityEngine;
using UnityEngine.SceneManagement;

public class orientation : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Set once at start; later changes made elsewhere are not undone here.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		



	}
	
	// Update is called once per frame
	void Update () 
	{
		
	
	}
}

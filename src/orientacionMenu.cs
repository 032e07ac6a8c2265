using UnityEngine;

public class orientacionMenu : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Reapplied every frame, so any other orientation change is undone next frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}

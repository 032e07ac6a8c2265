/*
 * Shows three GUI buttons while the image target is detected or tracked, and uses them to choose
 * which of three child objects is active. Start registers for tracking events, then finds the
 * children named video1 to video3 and hides them. OnTrackableStateChanged sets the flag that OnGUI
 * checks before drawing.
 */
using UnityEngine;
using Vuforia;


public class botonScript : MonoBehaviour, ITrackableEventHandler
{
	GameObject model_1;
	GameObject model_2;
	GameObject model_3;
	
	private TrackableBehaviour mTrackableBehaviour;

	/// <summary>
	/// Stays false when there is no TrackableBehaviour, so the buttons are never drawn.
	/// </summary>
	private bool mShowGUIButton = false;
	
	/// <summary>
	/// Buttons are 30 px tall and placed 70 px apart, at y 30, 100 and 170 from the top of the
	/// screen.
	/// </summary>
	private Rect mButtonRect = new Rect(50, 30, 120, 30);
	private Rect mButtonRect2 = new Rect(50, 100, 120, 30);
	private Rect mButtonRect3 = new Rect(50, 170, 120, 30);
	

	void  Start()
	{
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		if (mTrackableBehaviour)
		{
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}


		model_3 =    transform.Find("video3").gameObject;
		model_2   = transform.Find("video2").gameObject;
		model_1 =    transform.Find("video1").gameObject;

		
		model_3.SetActive(false);
		model_2.gameObject.SetActive(false);
		model_1.gameObject.SetActive(false);
		
	}

	public  void OnTrackableStateChanged(
		TrackableBehaviour.Status previousStatus,
		TrackableBehaviour.Status newStatus)
	{
		if (newStatus == TrackableBehaviour.Status.DETECTED ||
			newStatus == TrackableBehaviour.Status.TRACKED)
		{
			
			
			mShowGUIButton = true;
			
			
		}
		else
		{
			// Losing tracking or moving to EXTENDED_TRACKED hides the buttons but leaves the
			// chosen child active.
			mShowGUIButton = false;
		}
	}
	
	void OnGUI()
	{
		if (mShowGUIButton)
		{
			// contentColor tints the button labels drawn after it in this pass.
			GUI.contentColor = Color.red;
			
			
			// Each button activates the child of its own number and hides the other two.
			if (GUI.Button(mButtonRect, "Video 1"))
			{
				Debug.Log ("HizoClick");
				model_3.SetActive(false);
				model_2.gameObject.SetActive(false);
				model_1.gameObject.SetActive(true);
			}
			
			
			else if (GUI.Button(mButtonRect2, "Video 2"))
			{
				model_2.gameObject.SetActive(true);
				model_3.SetActive(false);
				model_1.gameObject.SetActive(false);

				

				Debug.Log ("HizoClick2");
			}
			
			else if (GUI.Button(mButtonRect3, "Video 3"))
			 {
			model_1.gameObject.SetActive(false);
			model_3.SetActive(true);
			model_2.gameObject.SetActive(false);	
			 }


			
		}
	}
}

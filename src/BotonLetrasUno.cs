/*
 * Shows a menu of five letter buttons while the image target holding this component is detected or
 * tracked, and lets the user show one letter model at a time. Start registers with the
 * TrackableBehaviour on the same object, then finds the five child models and hides them. The
 * tracking callback sets a flag that OnGUI checks on every GUI event before drawing the label and
 * buttons. Each button activates its own model and deactivates the other four, so at most one
 * model is visible after a click.
 */
using UnityEngine;
using Vuforia;


public class BotonLetrasUno : MonoBehaviour, ITrackableEventHandler
{
	/// <summary>
	/// Child models looked up by name in Start; OnGUI relies on all five being set.
	/// </summary>
	GameObject model_letraB;
	GameObject model_letraC;
	GameObject model_letraD;
	GameObject model_letraF;
	GameObject model_letraG;
	
	private TrackableBehaviour mTrackableBehaviour;

	/// <summary>
	/// Written only by OnTrackableStateChanged and read by OnGUI; without a TrackableBehaviour on
	/// this object it stays false and the menu is never drawn.
	/// </summary>
	private bool mShowGUIButton = false;
	
	private Rect mLabel = new Rect(250, 30, 300, 30);
	/// <summary>
	/// Pixel rectangles measured from the top-left of the screen; for example, the C button spans x
	/// 50 to 170 and y 100 to 130, all buttons in one column left of the label.
	/// </summary>
	private Rect mButtonLetraB = new Rect(50, 30, 120, 30);
	private Rect mButtonLetraC = new Rect(50, 100, 120, 30);
	private Rect mButtonLetraD = new Rect(50, 170, 120, 30);
	private Rect mButtonLetraF = new Rect(50, 240, 120, 30);
	private Rect mButtonLetraG = new Rect(50, 320, 120, 30);
	

	void  Start()
	{
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		if (mTrackableBehaviour)
		{
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}


		// Each name must match a direct child of this transform, or the .gameObject access throws
		// and the hiding below never runs.
		model_letraB =    transform.Find("letraB2").gameObject;
		model_letraC   = transform.Find("letraC2").gameObject;
		model_letraD =    transform.Find("letraD2").gameObject;
		model_letraF = transform.Find("letraF2").gameObject;
		model_letraG =    transform.Find("letraG2").gameObject;

		
		// Everything starts hidden until the user picks a letter.
		model_letraB.SetActive(false);
		model_letraC.gameObject.SetActive(false);
		model_letraD.gameObject.SetActive(false);
		model_letraF.gameObject.SetActive(false);
		model_letraG.gameObject.SetActive(false);
		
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
			// Any other status, EXTENDED_TRACKED included, hides the menu without changing which
			// model is active.
			mShowGUIButton = false;
		}
	}


	void Update()
	{
	}


	void OnGUI()
	{
		if (mShowGUIButton)
		{
			// The label uses a copy of the button skin, so it is drawn with a button-like
			// background.
			GUIStyle style = new GUIStyle(GUI.skin.button);
			style.fontSize = 16;
			style.normal.textColor = Color.blue;
			GUI.Label (mLabel, "Selecciona uno de los botones", style);

			GUIStyle style2 = new GUIStyle(GUI.skin.button);
			style2.fontSize = 20;
			style2.normal.textColor = Color.white;
			style2.hover.textColor = Color.magenta;
			
			Color backgroundColor;
			backgroundColor = new Color();
			ColorUtility.TryParseHtmlString("#DDFF74", out backgroundColor);
			// This tint applies to every control drawn after it in the current pass, which means
			// the five buttons but not the label.
			GUI.backgroundColor = backgroundColor;
			
			// GUI.Button reports true only for the event that completes a click; because of the
			// else-if chain at most one branch runs, so one click changes exactly one selection.
			if (GUI.Button(mButtonLetraB, "Letra B", style2))
			{
				model_letraB.SetActive(true);
				model_letraC.gameObject.SetActive(false);
				model_letraD.gameObject.SetActive(false);
				model_letraF.gameObject.SetActive(false);
				model_letraG.gameObject.SetActive(false);
			}
			else if (GUI.Button(mButtonLetraC, "Letra C", style2))
			{
				model_letraB.SetActive(false);
				model_letraC.gameObject.SetActive(true);
				model_letraD.gameObject.SetActive(false);
				model_letraF.gameObject.SetActive(false);
				model_letraG.gameObject.SetActive(false);
			}
			
			else if (GUI.Button(mButtonLetraD, "Letra D ", style2))
			{
				
				model_letraB.SetActive(false);
				model_letraC.gameObject.SetActive(false);
				model_letraD.gameObject.SetActive(true);
				model_letraF.gameObject.SetActive(false);
				model_letraG.gameObject.SetActive(false);
			}
			
			else if (GUI.Button(mButtonLetraF, "Letra F", style2))
			{
				model_letraB.SetActive(false);
				model_letraC.gameObject.SetActive(false);
				model_letraD.gameObject.SetActive(false);
				model_letraF.gameObject.SetActive(true);
				model_letraG.gameObject.SetActive(false);
			}
			
			else if (GUI.Button(mButtonLetraG, "Letra G", style2))
			{
				model_letraB.SetActive(false);
				model_letraC.gameObject.SetActive(false);
				model_letraD.gameObject.SetActive(false);
				model_letraF.gameObject.SetActive(false);
				model_letraG.gameObject.SetActive(true);
				
				
			}
			
			
		}
	}
}

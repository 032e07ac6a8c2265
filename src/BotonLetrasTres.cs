/*
 * Shows a menu of five letter buttons while the image target holding this component is detected or
 * tracked, and lets the user show one letter model at a time. Start registers with the
 * TrackableBehaviour on the same object, looks up the five child models and hides them. The
 * tracking callback then sets a flag that OnGUI reads on every GUI event to decide whether to draw
 * the label and buttons. Clicking a button activates its model and deactivates the other four, so
 * at most one model is visible after any click.
 */
using UnityEngine;
using Vuforia;


public class BotonLetrasTres : MonoBehaviour, ITrackableEventHandler
{
	/// <summary>
	/// Child models looked up by name in Start; all five must be set before OnGUI handles a click.
	/// </summary>
	GameObject model_letraN;
	GameObject model_letraP;
	GameObject model_letraQ;
	GameObject model_letraR;
	GameObject model_letraS;
	
	private TrackableBehaviour mTrackableBehaviour;

	/// <summary>
	/// Written only by OnTrackableStateChanged and read by OnGUI; if there is no TrackableBehaviour
	/// nothing registers, so this stays false and the menu never appears.
	/// </summary>
	private bool mShowGUIButton = false;
	
	private Rect mLabel = new Rect(250, 30, 300, 30);
	/// <summary>
	/// Screen rectangles in pixels (x, y, width, height) from the top-left; for example, the P
	/// button covers x 50 to 170 and y 100 to 130, in one column left of the label.
	/// </summary>
	private Rect mButtonLetraN = new Rect(50, 30, 120, 30);
	private Rect mButtonLetraP = new Rect(50, 100, 120, 30);
	private Rect mButtonLetraQ = new Rect(50, 170, 120, 30);
	private Rect mButtonLetraR = new Rect(50, 240, 120, 30);
	private Rect mButtonLetraS = new Rect(50, 320, 120, 30);
	

	void  Start()
	{
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		if (mTrackableBehaviour)
		{
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}


		// transform.Find looks up a direct child by name; if a name matches no child, the
		// .gameObject access throws before the models are hidden.
		model_letraN =    transform.Find("letraN1").gameObject;
		model_letraP   = transform.Find("letraP2").gameObject;
		model_letraQ =    transform.Find("letraQ2").gameObject;
		model_letraR = transform.Find("letraR2").gameObject;
		model_letraS =    transform.Find("letraS2").gameObject;

		
		// All models start hidden, so nothing shows until a button is pressed.
		model_letraN.SetActive(false);
		model_letraP.gameObject.SetActive(false);
		model_letraQ.gameObject.SetActive(false);
		model_letraR.gameObject.SetActive(false);
		model_letraS.gameObject.SetActive(false);
		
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
			// Every other status, EXTENDED_TRACKED included, hides the menu, but the models keep
			// whatever active state they had.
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
			// The label borrows the button skin, so it is drawn with a button-like background.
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
			ColorUtility.TryParseHtmlString("#DC73FF", out backgroundColor);
			// GUI.backgroundColor tints every control drawn after it in this pass, which means the
			// five buttons but not the label above.
			GUI.backgroundColor = backgroundColor;
			
			// GUI.Button returns true only in the event where the click completes, and the else-if
			// chain runs at most one branch, so one click changes exactly one selection.
			if (GUI.Button(mButtonLetraN, "Letra N", style2))
			{
				model_letraN.SetActive(true);
				model_letraP.gameObject.SetActive(false);
				model_letraQ.gameObject.SetActive(false);
				model_letraR.gameObject.SetActive(false);
				model_letraS.gameObject.SetActive(false);
			}
			else if (GUI.Button(mButtonLetraP, "Letra P", style2))
			{
				model_letraN.SetActive(false);
				model_letraP.gameObject.SetActive(true);
				model_letraQ.gameObject.SetActive(false);
				model_letraR.gameObject.SetActive(false);
				model_letraS.gameObject.SetActive(false);
			}
			
			else if (GUI.Button(mButtonLetraQ, "Letra Q ", style2))
			{
				
				model_letraN.SetActive(false);
				model_letraP.gameObject.SetActive(false);
				model_letraQ.gameObject.SetActive(true);
				model_letraR.gameObject.SetActive(false);
				model_letraS.gameObject.SetActive(false);
			}
			
			else if (GUI.Button(mButtonLetraR, "Letra R", style2))
			{
				model_letraN.SetActive(false);
				model_letraP.gameObject.SetActive(false);
				model_letraQ.gameObject.SetActive(false);
				model_letraR.gameObject.SetActive(true);
				model_letraS.gameObject.SetActive(false);
			}
			
			else if (GUI.Button(mButtonLetraS, "Letra S", style2))
			{
				model_letraN.SetActive(false);
				model_letraP.gameObject.SetActive(false);
				model_letraQ.gameObject.SetActive(false);
				model_letraR.gameObject.SetActive(false);
				model_letraS.gameObject.SetActive(true);
				
				
			}
			
			
		}
	}
}

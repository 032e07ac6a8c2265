/*
 * Offers five verb buttons over an image target and makes the matching child object visible,
 * hiding the others. Start sets the fixed layout, subscribes to tracking changes of the
 * TrackableBehaviour on this GameObject, and finds and hides the five children. The tracking
 * callback sets mShowGUIButton, the one piece of state OnGUI depends on to draw the title and
 * buttons and to react to presses.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;
public class BotonControllerVerbos : MonoBehaviour, ITrackableEventHandler
{
    private GameObject model_Estudiar;
    private GameObject model_Trabajar;
    private GameObject model_Comer;
    private GameObject model_Dormir;
    private GameObject model_Viajar;
    /// <summary>
    /// Looked up on the same GameObject only; when absent, no callbacks arrive and the GUI never
    /// shows.
    /// </summary>
    private TrackableBehaviour mTrackableBehaviour;
    private bool mShowGUIButton;
    /// <summary>
    /// Rects are fixed from Screen.width in Start and do not track later
    /// screen changes.
    /// </summary>
    private Rect mLabel;
    /// <summary>
    /// Left column at x 10, each button 150 by 30, tops 30, 100, 170, 240, 310, in the same order
    /// as the if chain below.
    /// </summary>
    private Rect mButtonNumeroEstudiar;
    private Rect mButtonNumeroTrabajar;
    private Rect mButtonNumeroComer;
    private Rect mButtonNumeroDormir;
    private Rect mButtonNumeroViajar;
    // Start is called before the first frame update
    void Start()
    {
        // Centring a 300 wide label: width 1280 gives a left edge of 640 - 150 = 490.
        mLabel = new Rect (Screen.width/2 - 150, 30, 300, 30);
        mButtonNumeroEstudiar = new Rect (Screen.width  - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroTrabajar = new Rect (Screen.width  - (Screen.width - 10), 30+70, 150, 30);
        mButtonNumeroComer = new Rect (Screen.width  - (Screen.width - 10), 30+70+70, 150,30);
        mButtonNumeroDormir = new Rect (Screen.width  - (Screen.width - 10), 30+70+70+70, 150, 30);
        mButtonNumeroViajar = new Rect (Screen.width - (Screen.width - 10), 30+70+70+70+70, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Find searches direct children by exact name; every one of the five must be present, or
        // the null .gameObject access ends Start before the children are hidden.
        model_Estudiar = transform.Find("estudiar").gameObject;
        model_Trabajar = transform.Find("trabajar").gameObject;
        model_Comer = transform.Find("comer").gameObject;
        model_Dormir = transform.Find("dormir").gameObject;
        model_Viajar = transform.Find("viajar").gameObject;
        // All children begin inactive, so at most one is active once any button has been pressed.
        model_Estudiar.SetActive(false);
        model_Trabajar.gameObject.SetActive(false);
        model_Comer.gameObject.SetActive(false);
        model_Dormir.gameObject.SetActive(false);
        model_Viajar.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }


    public void OnTrackableStateChanged(
    TrackableBehaviour.Status previousStatus,
    TrackableBehaviour.Status newStatus)
    {
        // Any status other than DETECTED or TRACKED hides the GUI; the chosen child keeps its
        // state.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            mShowGUIButton = true;

        }
        else
        {
            mShowGUIButton = false;
        }
    }
    void OnGUI()
    {
        if (mShowGUIButton)
        {
            // OnGUI may run more than once per frame, so these styles are rebuilt on every call;
            // the label reuses the button skin.
            var labelStyle = new GUIStyle(GUI.skin.button);
            labelStyle.fontSize = 16;
            labelStyle.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", labelStyle);

            var buttonStyle = new GUIStyle(GUI.skin.button);
            buttonStyle.fontSize = 20;
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.magenta;
            Color newColor;
            ColorUtility.TryParseHtmlString("#9999FF", out newColor);
            GUI.backgroundColor = newColor;
            // A press sets all five children, so only its own verb stays visible; later buttons in
            // the else-if chain are skipped only for the click event and drawn again on repaint.
            if (GUI.Button(mButtonNumeroEstudiar, "Estudiar", buttonStyle))
            {
                model_Estudiar.SetActive(true);
                model_Trabajar.gameObject.SetActive(false);
                model_Comer.gameObject.SetActive(false);
                model_Dormir.gameObject.SetActive(false);
                model_Viajar.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroTrabajar, "Trabajar ", buttonStyle))
            {
                model_Estudiar.SetActive(false);
                model_Trabajar.gameObject.SetActive(true);
                model_Comer.gameObject.SetActive(false);
                model_Dormir.gameObject.SetActive(false);
                model_Viajar.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroComer, "Comer", buttonStyle))
            {
                model_Estudiar.SetActive(false);
                model_Trabajar.gameObject.SetActive(false);
                model_Comer.gameObject.SetActive(true);
                model_Dormir.gameObject.SetActive(false);
                model_Viajar.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroDormir, "Dormir", buttonStyle))
            {
                model_Estudiar.SetActive(false);
                model_Trabajar.gameObject.SetActive(false);
                model_Comer.gameObject.SetActive(false);
                model_Dormir.gameObject.SetActive(true);
                model_Viajar.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroViajar, "Viajar", buttonStyle))
            {
                model_Estudiar.SetActive(false);
                model_Trabajar.gameObject.SetActive(false);
                model_Comer.gameObject.SetActive(false);
                model_Dormir.gameObject.SetActive(false);
                model_Viajar.gameObject.SetActive(true);
            }
        }
    }
}

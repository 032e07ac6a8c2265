/*
 * Shows a four-button greetings menu while an image target is detected or tracked, and uses it to
 * choose which of four child objects is active. Start lays out the rects, registers with the
 * TrackableBehaviour on this GameObject, then finds and hides the children. Tracking callbacks
 * only set mShowGUIButton, which OnGUI checks before drawing anything. A press activates one child
 * and deactivates the other three.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class BotonControllerSaludos2 : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Set in Start from the children buenosdias, buenastardes, buenasnoches and porfavor.
    /// </summary>
    private GameObject model_BuenosDias;
    private GameObject model_BuenasNoches;
    private GameObject model_BuenasTardes;
    private GameObject model_Porfavor;
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// False until the first DETECTED or TRACKED status arrives, so no button can reach the model
    /// fields before Start sets them.
    /// </summary>
    private bool mShowGUIButton = false;
    /// <summary>
    /// Screen.width is read once, in Start; the button x is always 10 and the
    /// rows step 70 px from y 30 to 240.
    /// </summary>
    Rect mLabel;
    /// <summary>
    /// mButtonNumeroBuenasNoches is the 100 row and mButtonNumeroBuenasTardes the 170 row, so on
    /// screen Noches sits above Tardes.
    /// </summary>
    Rect mButtonNumeroBuenosDias;
    Rect mButtonNumeroBuenasNoches;
    Rect mButtonNumeroBuenasTardes;
    Rect mButtonNumeroPorfavor;

    void Start()
    {
        mLabel = new Rect((Screen.width / 2) - (300 / 2), 30, 300, 30);
        mButtonNumeroBuenosDias = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroBuenasNoches = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroBuenasTardes = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroPorfavor = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        // Only this GameObject is searched; with no TrackableBehaviour found, the handler is never
        // registered and the menu never appears.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // A name with no matching direct child makes Find return null, and reading .gameObject
        // then throws.
        model_BuenosDias = transform.Find("buenosdias").gameObject;
        model_BuenasTardes = transform.Find("buenastardes").gameObject;
        model_BuenasNoches = transform.Find("buenasnoches").gameObject;
        model_Porfavor = transform.Find("porfavor").gameObject;
        // All four start hidden, so none shows before a button is pressed.
        model_BuenosDias.SetActive(false);
        model_BuenasTardes.gameObject.SetActive(false);
        model_BuenasNoches.gameObject.SetActive(false);
        model_Porfavor.gameObject.SetActive(false);
    }

    void Update()
    {

    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // DETECTED and TRACKED show the menu; any other status hides it but leaves the chosen
        // model active.
        if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED)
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

            // The GUI styles are rebuilt on each OnGUI call, which can happen more than once per
            // frame.
            GUIStyle labelStyle = new GUIStyle(GUI.skin.button);
            labelStyle.fontSize = 16;
            labelStyle.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", labelStyle);

            GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
            buttonStyle.fontSize = 20;
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.magenta;

            Color color;
            ColorUtility.TryParseHtmlString("#9999FF", out color);
            // Tints the buttons drawn after this line.
            GUI.backgroundColor = color;

            // GUI.Button is true only for the event that completes a click; a true result skips
            // the later buttons in this chain for that event.
            if (GUI.Button(mButtonNumeroBuenosDias, "Buenos Días", buttonStyle))
            {
                model_BuenosDias.SetActive(true);
                model_BuenasTardes.gameObject.SetActive(false);
                model_BuenasNoches.gameObject.SetActive(false);
                model_Porfavor.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroBuenasTardes, "Buenas Tardes", buttonStyle))
            {
                model_BuenosDias.SetActive(false);
                model_BuenasTardes.gameObject.SetActive(true);
                model_BuenasNoches.gameObject.SetActive(false);
                model_Porfavor.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroBuenasNoches, "Buenas Noches", buttonStyle))
            {
                model_BuenosDias.SetActive(false);
                model_BuenasTardes.gameObject.SetActive(false);
                model_BuenasNoches.gameObject.SetActive(true);
                model_Porfavor.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroPorfavor, "Por Favor", buttonStyle))
            {
                // Each branch activates one model and deactivates the other three, so at most one
                // is active.
                model_BuenosDias.SetActive(false);
                model_BuenasTardes.gameObject.SetActive(false);
                model_BuenasNoches.gameObject.SetActive(false);
                model_Porfavor.gameObject.SetActive(true);
            }
        }
    }
}

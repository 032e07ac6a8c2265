/*
 * Shows five child models one at a time on a Vuforia target, chosen with on-screen IMGUI buttons
 * that appear only while the target is detected or tracked. Start fixes the label and button
 * rectangles, registers this component for tracking callbacks and hides every model.
 * OnTrackableStateChanged writes mShowGUIButton, and OnGUI reads it on each GUI event to decide
 * whether to draw anything. A click turns on the matching model and turns the other four off, so
 * at most one is visible.
 */
using UnityEngine;
using Vuforia;

public class BotonControllerAdjetivos2 : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_Limpio;
    GameObject model_Dificil;
    GameObject model_Facil;
    GameObject model_Caro;
    GameObject model_Barato;
    TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Written only by OnTrackableStateChanged and read by OnGUI; it starts false, so nothing is
    /// drawn until the first DETECTED or TRACKED callback.
    /// </summary>
    bool mShowGUIButton;
    /// <summary>
    /// Start reads Screen.width once, so a later resize
    /// or rotation does not move the label or buttons.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroLimpio;
    Rect mButtonNumeroDificil;
    Rect mButtonNumeroFacil;
    Rect mButtonNumeroCaro;
    Rect mButtonNumeroBarato;

    void Start()
    {
        mLabel = new Rect(Screen.width / 2-150, 30, 300, 30);
        // Screen.width minus (Screen.width minus 10) is always 10, so every button sits 10 pixels
        // from the left edge whatever the screen width.
        mButtonNumeroLimpio = new Rect((Screen.width - (Screen.width - 10)), 30, 150, 30);
        mButtonNumeroDificil = new Rect((Screen.width - (Screen.width - 10)), 100, 150, 30);
        mButtonNumeroFacil = new Rect((Screen.width - (Screen.width - 10)), 170, 150, 30);
        mButtonNumeroCaro = new Rect((Screen.width - (Screen.width - 10)), 240, 150, 30);
        mButtonNumeroBarato = new Rect((Screen.width - (Screen.width - 10)), 310, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // With no TrackableBehaviour on this object no callback is registered, mShowGUIButton
        // stays false and the buttons never appear.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Transform.Find returns null for a missing child, so each of these names must be a direct
        // child of this object or reading .gameObject throws here in Start.
        model_Limpio = transform.Find("limpio").gameObject;
        model_Dificil = transform.Find("dificil").gameObject;
        model_Facil = transform.Find("facil").gameObject;
        model_Caro = transform.Find("caro").gameObject;
        model_Barato = transform.Find("barato").gameObject;
        model_Limpio.SetActive(false);
        model_Dificil.gameObject.SetActive(false);
        model_Facil.gameObject.SetActive(false);
        model_Caro.gameObject.SetActive(false);
        model_Barato.gameObject.SetActive(false);
    }
    void Update()
    {

    }

    #region PUBLIC_METHODS

    /// <summary>
    /// Implementation of the ITrackableEventHandler function called when the
    /// tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Only DETECTED and TRACKED show the buttons; EXTENDED_TRACKED hides them.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            mShowGUIButton = true;
        }
        else
        {
            // Losing tracking only hides the buttons; the model last chosen keeps its active state
            // until another button is pressed.
            mShowGUIButton = false;
        }
    }
    #endregion // PUBLIC_METHODS

    void OnGUI()
    {
        if (mShowGUIButton)
        {
            GUIStyle guiStyle;
            guiStyle = new GUIStyle(GUI.skin.button);
            guiStyle.fontSize = 16;
            guiStyle.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", guiStyle);
            GUIStyle guiStyle2;
            guiStyle2 = new GUIStyle(GUI.skin.button);
            guiStyle2.fontSize = 20;
            guiStyle2.normal.textColor = Color.white;
            guiStyle2.hover.textColor = Color.magenta;
            Color color  = new Color();
            ColorUtility.TryParseHtmlString("#9999FF", out color);
            GUI.backgroundColor = color;
            // GUI.Button returns true only for the event that completes a click, and the else-if
            // chain then skips the later buttons for that event; each branch activates one model
            // and deactivates the other four.
            if (GUI.Button(mButtonNumeroLimpio, "Limpio",guiStyle2))
            {
                model_Limpio.SetActive(true);
                model_Dificil.gameObject.SetActive(false);
                model_Facil.gameObject.SetActive(false);
                model_Caro.gameObject.SetActive(false);
                model_Barato.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroDificil, "Dificil",guiStyle2))
            {
                model_Limpio.SetActive(false);
                model_Dificil.gameObject.SetActive(true);
                model_Facil.gameObject.SetActive(false);
                model_Caro.gameObject.SetActive(false);
                model_Barato.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroFacil, "Fácil",guiStyle2))
            {
                model_Limpio.SetActive(false);
                model_Dificil.gameObject.SetActive(false);
                model_Facil.gameObject.SetActive(true);
                model_Caro.gameObject.SetActive(false);
                model_Barato.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCaro, "Caro",guiStyle2))
            {
                model_Limpio.SetActive(false);
                model_Dificil.gameObject.SetActive(false);
                model_Facil.gameObject.SetActive(false);
                model_Caro.gameObject.SetActive(true);
                model_Barato.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroBarato, "Barato",guiStyle2))
            {
                model_Limpio.SetActive(false);
                model_Dificil.gameObject.SetActive(false);
                model_Facil.gameObject.SetActive(false);
                model_Caro.gameObject.SetActive(false);
                model_Barato.gameObject.SetActive(true);
            }

        }

    }
}

/*
 * Shows one of six child models on a Vuforia target, chosen with IMGUI buttons that are drawn only
 * while the target is detected or tracked. Start builds fixed screen rectangles, registers this
 * component as the target's tracking handler and hides all six models. OnTrackableStateChanged
 * sets mShowGUIButton, which OnGUI checks before drawing the label and buttons. Each click
 * activates the matching model and deactivates the other five, so at most one model is visible at
 * a time.
 */
using UnityEngine;
using Vuforia;

public class BotonControllerColor2 : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_Blanco;
    GameObject model_Negro;
    GameObject model_Cafe;
    GameObject model_Gris;
    GameObject model_Morado;
    GameObject model_Rosado;
    TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Written only by the tracking callback and read only by OnGUI; false at start, so nothing is
    /// drawn until the first DETECTED or TRACKED status.
    /// </summary>
    bool mShowGUIButton;
    /// <summary>
    /// With Screen.width read in Start, a 1920-wide screen gives x = 810, centring the 300-pixel
    /// label.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroBlanco;
    Rect mButtonNumeroNegro;
    Rect mButtonNumeroCafe;
    Rect mButtonNumeroGris;
    Rect mButtonNumeroMorado;
    Rect mButtonNumeroRosado;

    void Start()
    {
        mLabel = new Rect(Screen.width / 2-150, 30, 300, 30);
        // The x expression always evaluates to 10, so all six buttons share one left-hand column.
        mButtonNumeroBlanco = new Rect((Screen.width - (Screen.width - 10)), 30, 150, 30);
        mButtonNumeroNegro = new Rect((Screen.width - (Screen.width - 10)), 100, 150, 30);
        mButtonNumeroCafe = new Rect((Screen.width - (Screen.width - 10)), 170, 150, 30);
        mButtonNumeroGris = new Rect((Screen.width - (Screen.width - 10)), 240, 150, 30);
        mButtonNumeroMorado = new Rect((Screen.width - (Screen.width - 10)), 310, 150, 30);
        // The sixth row continues the 70-pixel step: y = 30, 100, 170, 240, 310, 380, so the
        // column ends at y = 410.
        mButtonNumeroRosado = new Rect((Screen.width - (Screen.width - 10)), 380, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Without a TrackableBehaviour on this object no handler is registered and the buttons
        // never appear.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Each of the six names must be a direct child of this transform; Find returns null
        // otherwise and .gameObject throws in Start.
        model_Blanco = transform.Find("blanco").gameObject;
        model_Negro = transform.Find("negro").gameObject;
        model_Cafe = transform.Find("cafe").gameObject;
        model_Gris = transform.Find("gris").gameObject;
        model_Morado = transform.Find("morado").gameObject;
        model_Rosado = transform.Find("rosado").gameObject;
        // All six begin hidden, so a button press is the only thing here that shows a model.
        model_Blanco.SetActive(false);
        model_Negro.gameObject.SetActive(false);
        model_Cafe.gameObject.SetActive(false);
        model_Gris.gameObject.SetActive(false);
        model_Morado.gameObject.SetActive(false);
        model_Rosado.gameObject.SetActive(false);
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
            // previousStatus is ignored, and losing tracking hides only the buttons; the last
            // chosen model keeps its active state.
            mShowGUIButton = false;
        }
    }
    #endregion // PUBLIC_METHODS

    void OnGUI()
    {
        if (mShowGUIButton)
        {
            // OnGUI may run several times per frame, once per GUI event, rebuilding both styles
            // each time.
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
            // Set just before the buttons so they are drawn with this tint.
            GUI.backgroundColor = color;
            // GUI.Button returns true only for the event that completes a click; the else-if chain
            // lets one branch at most run, and that branch activates one model and deactivates the
            // other five.
            if (GUI.Button(mButtonNumeroBlanco, "Blanco",guiStyle2))
            {
                model_Blanco.SetActive(true);
                model_Negro.gameObject.SetActive(false);
                model_Cafe.gameObject.SetActive(false);
                model_Gris.gameObject.SetActive(false);
                model_Morado.gameObject.SetActive(false);
                model_Rosado.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroNegro, "Negro",guiStyle2))
            {
                model_Blanco.SetActive(false);
                model_Negro.gameObject.SetActive(true);
                model_Cafe.gameObject.SetActive(false);
                model_Gris.gameObject.SetActive(false);
                model_Morado.gameObject.SetActive(false);
                model_Rosado.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCafe, "Cafe ",guiStyle2))
            {
                model_Blanco.SetActive(false);
                model_Negro.gameObject.SetActive(false);
                model_Cafe.gameObject.SetActive(true);
                model_Gris.gameObject.SetActive(false);
                model_Morado.gameObject.SetActive(false);
                model_Rosado.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroGris, "Gris",guiStyle2))
            {
                model_Blanco.SetActive(false);
                model_Negro.gameObject.SetActive(false);
                model_Cafe.gameObject.SetActive(false);
                model_Gris.gameObject.SetActive(true);
                model_Morado.gameObject.SetActive(false);
                model_Rosado.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroMorado, "Morado",guiStyle2))
            {
                model_Blanco.SetActive(false);
                model_Negro.gameObject.SetActive(false);
                model_Cafe.gameObject.SetActive(false);
                model_Gris.gameObject.SetActive(false);
                model_Morado.gameObject.SetActive(true);
                model_Rosado.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroRosado, "Rosado",guiStyle2))
            {
                model_Blanco.SetActive(false);
                model_Negro.gameObject.SetActive(false);
                model_Cafe.gameObject.SetActive(false);
                model_Gris.gameObject.SetActive(false);
                model_Morado.gameObject.SetActive(false);
                model_Rosado.gameObject.SetActive(true);
            }

        }

    }
}

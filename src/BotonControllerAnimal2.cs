/*
 * Switches between five child models on a Vuforia target using on-screen buttons that exist only
 * while the target is detected or tracked. Start sets up fixed rectangles, hooks this component
 * into the target's tracking events and hides every model. The tracking callback flips
 * mShowGUIButton, and OnGUI reads that flag before drawing. Pressing a button leaves exactly one
 * of the five models active.
 */
using UnityEngine;
using Vuforia;

public class BotonControllerAnimal2 : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_Vaca;
    GameObject model_Pez;
    GameObject model_Paloma;
    GameObject model_Raton;
    GameObject model_Leon;
    TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Shared between the tracking callback, which sets it, and OnGUI, which only reads it; false
    /// until the target is first detected or tracked.
    /// </summary>
    bool mShowGUIButton;
    /// <summary>
    /// Screen.width is read once in Start, so rotation afterwards does not move the centred 300-pixel
    /// label.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroVaca;
    Rect mButtonNumeroPez;
    Rect mButtonNumeroPaloma;
    Rect mButtonNumeroRaton;
    Rect mButtonNumeroLeon;

    void Start()
    {
        mLabel = new Rect(Screen.width / 2-150, 30, 300, 30);
        // The x value is always 10, independent of Screen.width, so the buttons form a left-hand
        // column.
        mButtonNumeroVaca = new Rect((Screen.width - (Screen.width - 10)), 30, 150, 30);
        // Rows are 70 pixels apart: y = 30, 100, 170, 240 and 310, each 30 high, leaving 40-pixel
        // gaps.
        mButtonNumeroPez = new Rect((Screen.width - (Screen.width - 10)), 100, 150, 30);
        mButtonNumeroPaloma = new Rect((Screen.width - (Screen.width - 10)), 170, 150, 30);
        mButtonNumeroRaton = new Rect((Screen.width - (Screen.width - 10)), 240, 150, 30);
        mButtonNumeroLeon = new Rect((Screen.width - (Screen.width - 10)), 310, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // These names must match direct children of this object; a missing one makes Find return
        // null and .gameObject throw.
        model_Vaca = transform.Find("vaca").gameObject;
        model_Pez = transform.Find("pez").gameObject;
        model_Paloma = transform.Find("paloma").gameObject;
        model_Raton = transform.Find("raton").gameObject;
        model_Leon = transform.Find("leon").gameObject;
        // All five start hidden, so no model shows until a button is pressed.
        model_Vaca.SetActive(false);
        model_Pez.gameObject.SetActive(false);
        model_Paloma.gameObject.SetActive(false);
        model_Raton.gameObject.SetActive(false);
        model_Leon.gameObject.SetActive(false);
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
            // Only the buttons disappear here; model visibility is left as the last click set it.
            mShowGUIButton = false;
        }
    }
    #endregion // PUBLIC_METHODS

    void OnGUI()
    {
        // OnGUI may run several times a frame, once per GUI event, and the two styles are rebuilt
        // on every call.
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
            // GUI.Button is true only for the event that completes a click; the else-if chain
            // means one branch at most runs, and it activates one model and deactivates the other
            // four.
            if (GUI.Button(mButtonNumeroVaca, "Vaca",guiStyle2))
            {
                model_Vaca.SetActive(true);
                model_Pez.gameObject.SetActive(false);
                model_Paloma.gameObject.SetActive(false);
                model_Raton.gameObject.SetActive(false);
                model_Leon.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroPez, "Pez",guiStyle2))
            {
                model_Vaca.SetActive(false);
                model_Pez.gameObject.SetActive(true);
                model_Paloma.gameObject.SetActive(false);
                model_Raton.gameObject.SetActive(false);
                model_Leon.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroPaloma, "Paloma ",guiStyle2))
            {
                model_Vaca.SetActive(false);
                model_Pez.gameObject.SetActive(false);
                model_Paloma.gameObject.SetActive(true);
                model_Raton.gameObject.SetActive(false);
                model_Leon.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroRaton, "Ratón",guiStyle2))
            {
                model_Vaca.SetActive(false);
                model_Pez.gameObject.SetActive(false);
                model_Paloma.gameObject.SetActive(false);
                model_Raton.gameObject.SetActive(true);
                model_Leon.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroLeon, "León",guiStyle2))
            {
                model_Vaca.SetActive(false);
                model_Pez.gameObject.SetActive(false);
                model_Paloma.gameObject.SetActive(false);
                model_Raton.gameObject.SetActive(false);
                model_Leon.gameObject.SetActive(true);
            }

        }

    }
}

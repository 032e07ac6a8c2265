/*
 * Offers five buttons that each reveal one child model on a Vuforia target, with the buttons
 * visible only while the target is detected or tracked. Start computes rectangles, registers this
 * component for tracking changes and deactivates all five models. The tracking callback sets
 * mShowGUIButton, which gates everything OnGUI draws. A click makes the chosen model the only
 * active one.
 */
using UnityEngine;
using Vuforia;

public class BotonControllerColor : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_Amarillo;
    GameObject model_Azul;
    GameObject model_Verde;
    GameObject model_Rojo;
    GameObject model_Naranja;
    TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Set by OnTrackableStateChanged, read by OnGUI; it starts false, so the screen stays empty
    /// until tracking begins.
    /// </summary>
    bool mShowGUIButton;
    /// <summary>
    /// Centred using Screen.width in Start: with a width of 1080, x = 390 and the label spans
    /// 390 to 690.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroAmarillo;
    Rect mButtonNumeroAzul;
    Rect mButtonNumeroVerde;
    Rect mButtonNumeroRojo;
    Rect mButtonNumeroNaranja;

    void Start()
    {
        mLabel = new Rect(Screen.width / 2-150, 30, 300, 30);
        // x is always 10; on a 720-wide screen the label starts at 210, so it clears this first
        // button, which ends at 160 on the same row.
        mButtonNumeroAmarillo = new Rect((Screen.width - (Screen.width - 10)), 30, 150, 30);
        mButtonNumeroAzul = new Rect((Screen.width - (Screen.width - 10)), 100, 150, 30);
        mButtonNumeroVerde = new Rect((Screen.width - (Screen.width - 10)), 170, 150, 30);
        mButtonNumeroRojo = new Rect((Screen.width - (Screen.width - 10)), 240, 150, 30);
        mButtonNumeroNaranja = new Rect((Screen.width - (Screen.width - 10)), 310, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // If no TrackableBehaviour is present nothing is registered and the buttons never show.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Transform.Find looks only among direct children, and a missing name gives null, so the
        // .gameObject access throws.
        model_Amarillo = transform.Find("amarillo").gameObject;
        model_Azul = transform.Find("azul").gameObject;
        model_Verde = transform.Find("verde").gameObject;
        model_Rojo = transform.Find("rojo").gameObject;
        model_Naranja = transform.Find("naranja").gameObject;
        // Hiding all five here means the first click decides which model appears.
        model_Amarillo.SetActive(false);
        model_Azul.gameObject.SetActive(false);
        model_Verde.gameObject.SetActive(false);
        model_Rojo.gameObject.SetActive(false);
        model_Naranja.gameObject.SetActive(false);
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
            // Only the buttons hide when tracking is lost; the chosen model stays active.
            mShowGUIButton = false;
        }
    }
    #endregion // PUBLIC_METHODS

    void OnGUI()
    {
        if (mShowGUIButton)
        {
            GUIStyle guiStyle;
            // Both styles copy the skin's button style, so the label is drawn with a button
            // background.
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
            // GUI.Button is true only for the event that completes a click, and the else-if chain
            // skips the later buttons for that event; each branch activates one model and
            // deactivates the other four.
            if (GUI.Button(mButtonNumeroAmarillo, "Amarillo",guiStyle2))
            {
                model_Amarillo.SetActive(true);
                model_Azul.gameObject.SetActive(false);
                model_Verde.gameObject.SetActive(false);
                model_Rojo.gameObject.SetActive(false);
                model_Naranja.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroAzul, "Azul",guiStyle2))
            {
                model_Amarillo.SetActive(false);
                model_Azul.gameObject.SetActive(true);
                model_Verde.gameObject.SetActive(false);
                model_Rojo.gameObject.SetActive(false);
                model_Naranja.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroVerde, "Verde ",guiStyle2))
            {
                model_Amarillo.SetActive(false);
                model_Azul.gameObject.SetActive(false);
                model_Verde.gameObject.SetActive(true);
                model_Rojo.gameObject.SetActive(false);
                model_Naranja.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroRojo, "Rojo",guiStyle2))
            {
                model_Amarillo.SetActive(false);
                model_Azul.gameObject.SetActive(false);
                model_Verde.gameObject.SetActive(false);
                model_Rojo.gameObject.SetActive(true);
                model_Naranja.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroNaranja, "Naranja",guiStyle2))
            {
                model_Amarillo.SetActive(false);
                model_Azul.gameObject.SetActive(false);
                model_Verde.gameObject.SetActive(false);
                model_Rojo.gameObject.SetActive(false);
                model_Naranja.gameObject.SetActive(true);
            }

        }

    }
}

/*
 * Draws an emotion menu over a Vuforia target: while the target is detected or tracked, a label
 * and five buttons appear, and each button shows one child model and hides the other four. Start
 * must run before any callback, since it builds the rectangles, registers with the
 * TrackableBehaviour on this GameObject and hides every model. OnTrackableStateChanged only sets
 * the flag that OnGUI checks on each GUI event. Losing the target hides the menu but not the
 * chosen model.
 */
using Vuforia;

using UnityEngine;

public class BotonControllerEmocion : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Found by name under this transform in Start; after the first click exactly one stays active.
    /// </summary>
    GameObject model_Feliz, model_Triste, model_Cansado, model_Asustado, model_Aburrido;


    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Shared between the tracking callback and OnGUI; it starts false, so nothing is drawn until
    /// the target is seen.
    /// </summary>
    private bool mShowGUIButton = false;

    /// <summary>
    /// Screen.width is read once in Start, so rotating the device does not
    /// move the label or buttons.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroFeliz;
    Rect mButtonNumeroTriste;
    Rect mButtonNumeroCansado;
    Rect mButtonNumeroAsustado;
    Rect mButtonNumeroAburrido;

    void Start()
    {
        // With a screen 800 pixels wide, x is 400 - 150 = 250, so the 300-pixel label spans 250 to
        // 550.
        mLabel = new Rect(Screen.width / 2 -150, 30, 300, 30);
        // The x expression cancels to 10 on any screen. The rows are 70 apart from y 30 to 310,
        // and the last button ends at y 340.
        mButtonNumeroFeliz = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroTriste = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroCansado = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroAsustado = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mButtonNumeroAburrido = new Rect(Screen.width - (Screen.width - 10), 310, 150, 30);
        // Registration happens only if a TrackableBehaviour is on this GameObject; otherwise the
        // flag never turns true.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Each child must exist directly under this transform; a missing one makes .gameObject
        // throw and stops Start partway.
        model_Feliz = transform.Find("feliz").gameObject;
        model_Triste = transform.Find("triste").gameObject;
        model_Cansado = transform.Find("cansado").gameObject;
        model_Asustado = transform.Find("asustado").gameObject;
        model_Aburrido = transform.Find("aburrido").gameObject;
        // Hiding everything here means no model shows until its button is clicked.
        model_Feliz.SetActive(false);
        model_Triste.gameObject.SetActive(false);
        model_Cansado.gameObject.SetActive(false);
        model_Asustado.gameObject.SetActive(false);
        model_Aburrido.gameObject.SetActive(false);
    }

    void Update()
    {
    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Every other status clears the flag, which removes the label and buttons but leaves any
        // shown model active.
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
            // These styles are allocated again on every OnGUI call, and there can be several calls
            // per frame.
            GUIStyle style = new GUIStyle(GUI.skin.button);
            style.fontSize = 16;
            style.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", style);

            GUIStyle style2 = new GUIStyle(GUI.skin.button);
            style2.fontSize = 20;
            style2.normal.textColor = Color.white;
            style2.hover.textColor = Color.magenta;
            Color backgroundColor;
            // The parse result is discarded; the colour is set only after the label, so the
            // buttons drawn below use it.
            ColorUtility.TryParseHtmlString("#9999FF", out backgroundColor);
            GUI.backgroundColor = backgroundColor;
            // GUI.Button reports true only on the click event. The else-if chain stops at the
            // first hit, so the later buttons are not processed for that event.
            if (GUI.Button(mButtonNumeroFeliz, "Feliz", style2))
            {
                model_Feliz.SetActive(true);
                model_Triste.gameObject.SetActive(false);
                model_Cansado.gameObject.SetActive(false);
                model_Asustado.gameObject.SetActive(false);
                model_Aburrido.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroTriste, "Triste", style2))
            {
                model_Feliz.SetActive(false);
                model_Triste.gameObject.SetActive(true);
                model_Cansado.gameObject.SetActive(false);
                model_Asustado.gameObject.SetActive(false);
                model_Aburrido.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCansado, "Cansado ", style2))
            {
                model_Feliz.SetActive(false);
                model_Triste.gameObject.SetActive(false);
                model_Cansado.gameObject.SetActive(true);
                model_Asustado.gameObject.SetActive(false);
                model_Aburrido.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroAsustado, "Asustado", style2))
            {
                model_Feliz.SetActive(false);
                model_Triste.gameObject.SetActive(false);
                model_Cansado.gameObject.SetActive(false);
                model_Asustado.gameObject.SetActive(true);
                model_Aburrido.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroAburrido, "Aburrido", style2))
            {
                // Every branch writes all five models, so switching from any model to another
                // needs no record of which one was shown.
                model_Feliz.SetActive(false);
                model_Triste.gameObject.SetActive(false);
                model_Cansado.gameObject.SetActive(false);
                model_Asustado.gameObject.SetActive(false);
                model_Aburrido.gameObject.SetActive(true);
            }
        }
    }

}

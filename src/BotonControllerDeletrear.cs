/*
 * Draws a four-button menu over a Vuforia target while it is detected or tracked, and each button
 * shows one child model and hides the other three. Start computes the fixed rectangles, registers
 * this script with the TrackableBehaviour on the same GameObject, finds the models and hides them
 * all. The tracking callback only toggles the flag that OnGUI checks. Hiding the menu does not
 * hide the chosen model.
 */
using Vuforia;

using UnityEngine;

public class BotonControllerDeletrear : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Set once in Start from direct children; the click handlers keep at most one of them active.
    /// </summary>
    GameObject model_Estudiante, model_Universidad, model_Ciudad, model_Comunicacion;


    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// False until the first DETECTED or TRACKED callback, so OnGUI draws nothing before tracking
    /// starts.
    /// </summary>
    private bool mShowGUIButton = false;

    /// <summary>
    /// Rects are fixed in Start; the label is centred on the screen width at
    /// that moment.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroEstudiante;
    Rect mButtonNumeroUniversidad;
    Rect mButtonNumeroCiudad;
    Rect mButtonNumeroComunicacion;

    void Start()
    {
        // With a screen 720 pixels wide, x is 360 - 150 = 210, which centres the 300-pixel label
        // between 210 and 510.
        mLabel = new Rect(Screen.width / 2  - 150, 30, 300, 30);
        // The x expression always reduces to 10. The four rows sit at y 30, 100, 170 and 240, each
        // 30 high.
        mButtonNumeroEstudiante = new Rect(Screen.width - (Screen.width- 10), 30, 150, 30);
        mButtonNumeroUniversidad = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroCiudad = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroComunicacion = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        // Without this component, registration is skipped and the menu can never become visible.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // A child name that is not found makes Find return null, and .gameObject then throws.
        model_Estudiante = transform.Find("estudiante").gameObject;
        model_Universidad = transform.Find("universidad").gameObject;
        model_Ciudad = transform.Find("ciudad").gameObject;
        model_Comunicacion = transform.Find("comunicacion").gameObject;
        model_Estudiante.SetActive(false);
        model_Universidad.gameObject.SetActive(false);
        model_Ciudad.gameObject.SetActive(false);
        model_Comunicacion.gameObject.SetActive(false);
    }

    void Update()
    {
    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Any other status clears the flag, so the buttons disappear as soon as the target is no
        // longer reported.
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
            // Both styles are rebuilt on each OnGUI call, and OnGUI may run more than once per
            // frame.
            GUIStyle style = new GUIStyle(GUI.skin.button);
            style.fontSize = 16;
            style.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", style);

            GUIStyle style2 = new GUIStyle(GUI.skin.button);
            style2.fontSize = 20;
            style2.normal.textColor = Color.white;
            style2.hover.textColor = Color.magenta;
            Color backgroundColor;
            // The tint is set after the label is drawn, so only the buttons are drawn with it in
            // this call.
            ColorUtility.TryParseHtmlString("#9999FF", out backgroundColor);
            GUI.backgroundColor = backgroundColor;
            // The else-if chain means at most one branch runs per GUI event; each branch turns on
            // one model and turns off the rest.
            if (GUI.Button(mButtonNumeroEstudiante, "Estudiante", style2))
            {
                
                model_Estudiante.SetActive(true);
                model_Universidad.gameObject.SetActive(false);
                model_Ciudad.gameObject.SetActive(false);
                model_Comunicacion.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroUniversidad, "Universidad", style2))
            {
                model_Estudiante.SetActive(false);
                model_Universidad.gameObject.SetActive(true);
                model_Ciudad.gameObject.SetActive(false);
                model_Comunicacion.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCiudad, "Ciudad ", style2))
            {
                model_Estudiante.SetActive(false);
                model_Universidad.gameObject.SetActive(false);
                model_Ciudad.gameObject.SetActive(true);
                model_Comunicacion.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroComunicacion, "Comunicacion", style2))
            {
                model_Estudiante.SetActive(false);
                model_Universidad.gameObject.SetActive(false);
                model_Ciudad.gameObject.SetActive(false);
                model_Comunicacion.gameObject.SetActive(true);
            }
        }
    }

}

/*
 * Shows a four-button greetings menu while an image target is detected or tracked, and switches
 * which of four child objects is active. Start sets the rects, registers with the
 * TrackableBehaviour on this GameObject, then finds and hides the children.
 * OnTrackableStateChanged sets only mShowGUIButton, and OnGUI draws and handles presses only while
 * it is true. Each press activates one child and deactivates the other three.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class BotonControllerSaludos : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Filled in Start from the children hola, gracias, nombre and adios.
    /// </summary>
    private GameObject model_Hola;
    private GameObject model_Gracias;
    private GameObject model_Nombre;
    private GameObject model_Adios;
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Becomes true on DETECTED or TRACKED and false on every other status; OnGUI reads it on each
    /// call.
    /// </summary>
    private bool mShowGUIButton = false;
    /// <summary>
    /// Evaluated once, in Start, so later screen size changes are ignored; the
    /// button x is always 10.
    /// </summary>
    Rect mLabel;
    /// <summary>
    /// Rows at y 30, 100, 170 and 240 in the same order the buttons are tested in OnGUI.
    /// </summary>
    Rect mButtonNumeroHola;
    Rect mButtonNumeroGracias;
    Rect mButtonNumeroNombre;
    Rect mButtonNumeroAdios;

    void Start()
    {
        // With width 1080 the label x is 540 - 150 = 390.
        mLabel = new Rect((Screen.width / 2) - (300 / 2), 30, 300, 30);
        mButtonNumeroHola = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroGracias = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroNombre = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroAdios = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        // A TrackableBehaviour must sit on this same GameObject; without one, no callback is
        // registered and the menu stays hidden.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
       
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Find returns null when no direct child has the name, and reading .gameObject on that
        // throws.
        model_Hola = transform.Find("hola").gameObject;
        model_Gracias = transform.Find("gracias").gameObject;
        model_Nombre = transform.Find("nombre").gameObject;
        model_Adios = transform.Find("adios").gameObject;
        // Hidden at start, so nothing shows until a button is chosen.
        model_Hola.SetActive(false);
        model_Gracias.gameObject.SetActive(false);
        model_Nombre.gameObject.SetActive(false);
        model_Adios.gameObject.SetActive(false);
    }

    void Update()
    {

    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED)
        {
            mShowGUIButton = true;

        }
        else
        {
            // Losing the target hides only the menu; the model already chosen stays active.
            mShowGUIButton = false;
        }
    }

    void OnGUI()
    {
        if (mShowGUIButton)
        {

            // These styles are rebuilt on each OnGUI call, which may run several times a frame.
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
            // Tints every button drawn after this point in the call.
            GUI.backgroundColor = color;

            // A click is reported once, on the event that completes it; a true result skips the
            // later buttons for that event.
            if (GUI.Button(mButtonNumeroHola, "Hola", buttonStyle))
            {
                // Each branch turns one model on and the other three off, so one greeting shows at
                // a time.
                model_Hola.SetActive(true);
                model_Gracias.gameObject.SetActive(false);
                model_Nombre.gameObject.SetActive(false);
                model_Adios.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroGracias, "Gracias", buttonStyle))
            {
                model_Hola.SetActive(false);
                model_Gracias.gameObject.SetActive(true);
                model_Nombre.gameObject.SetActive(false);
                model_Adios.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroNombre, "Mi Nombre es ", buttonStyle))
            {
                model_Hola.SetActive(false);
                model_Gracias.gameObject.SetActive(false);
                model_Nombre.gameObject.SetActive(true);
                model_Adios.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroAdios, "Adiós", buttonStyle))
            {
                model_Hola.SetActive(false);
                model_Gracias.gameObject.SetActive(false);
                model_Nombre.gameObject.SetActive(false);
                model_Adios.gameObject.SetActive(true);
            }
        }
    }
}

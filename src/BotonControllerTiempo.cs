/*
 * Shows a title and five buttons over an image target, and lets the user pick which one of five
 * child objects is visible. Start lays out the rectangles, subscribes to tracking events from the
 * TrackableBehaviour on the same GameObject, finds the five children by name and hides them all.
 * OnTrackableStateChanged sets mShowGUIButton, and OnGUI reads it to decide whether to draw
 * anything. A press turns its own child on and the other four off.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;
public class BotonControllerTiempo : MonoBehaviour, ITrackableEventHandler
{
    private GameObject model_Manana;
    private GameObject model_Noche;
    private GameObject model_Dia;
    private GameObject model_Madrugada;
    private GameObject model_Tarde;
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Written only by OnTrackableStateChanged and read by OnGUI; it stays false until the first
    /// detection, so the buttons never appear before that.
    /// </summary>
    private bool mShowGUIButton;
    /// <summary>
    /// Start reads Screen.width once, so a later resize
    /// or rotation does not move the label or buttons.
    /// </summary>
    private Rect mLabel;
    /// <summary>
    /// One column of 150 by 30 buttons with tops 70 apart (30, 100, 170, 240, 310), leaving 40
    /// pixels between them; top to bottom the screen shows Mañana, Dia, Noche, Madrugada, Tarde.
    /// </summary>
    private Rect mButtonNumeroManana;
    private Rect mButtonNumeroDia;
    private Rect mButtonNumeroNoche;
    private Rect mButtonNumeroMadrugada;
    private Rect mButtonNumeroTarde;
    // Start is called before the first frame update
    void Start()
    {
        mLabel = new Rect (Screen.width/2 - 150, 30, 300, 30);
        // Screen.width - (Screen.width - 10) reduces to 10 for any width, so every button sits 10
        // pixels from the left edge.
        mButtonNumeroManana = new Rect (Screen.width  - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroDia = new Rect (Screen.width  - (Screen.width - 10), 30+70, 150, 30);
        mButtonNumeroNoche = new Rect (Screen.width  - (Screen.width - 10), 30+70+70, 150,30);
        mButtonNumeroMadrugada = new Rect (Screen.width  - (Screen.width - 10), 30+70+70+70, 150, 30);
        mButtonNumeroTarde = new Rect (Screen.width - (Screen.width - 10), 30+70+70+70+70, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Find with a plain name searches only direct children; each of the five must exist under
        // exactly this name, or .gameObject is read on null and Start stops before the hiding
        // below runs.
        model_Manana = transform.Find("manana").gameObject;
        model_Dia = transform.Find("dia").gameObject;
        model_Madrugada = transform.Find("madrugada").gameObject;
        model_Noche = transform.Find("noche").gameObject;
        model_Tarde = transform.Find("tarde").gameObject;
        model_Manana.SetActive(false);
        model_Dia.gameObject.SetActive(false);
        model_Madrugada.gameObject.SetActive(false);
        model_Noche.gameObject.SetActive(false);
        model_Tarde.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }


    public void OnTrackableStateChanged(
    TrackableBehaviour.Status previousStatus,
    TrackableBehaviour.Status newStatus)
    {
        // Only DETECTED and TRACKED show the GUI; any other status hides it but leaves the chosen
        // child active.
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
            // OnGUI can run several times per frame, once per GUI event, so both styles are
            // rebuilt on each call; the label copies the button skin and so draws on a button
            // background.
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
            // GUI.Button returns true only in the click event, so the else-if chain skips the
            // remaining buttons only for that event; they are all drawn again on repaint. The
            // chain order differs from the screen order, which does not matter because the
            // rectangles do not overlap.
            if (GUI.Button(mButtonNumeroManana, "Mañana", buttonStyle))
            {
                model_Manana.SetActive(true);
                model_Dia.gameObject.SetActive(false);
                model_Madrugada.gameObject.SetActive(false);
                model_Noche.gameObject.SetActive(false);
                model_Tarde.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroDia, "Dia", buttonStyle))
            {
                model_Manana.SetActive(false);
                model_Dia.gameObject.SetActive(true);
                model_Madrugada.gameObject.SetActive(false);
                model_Noche.gameObject.SetActive(false);
                model_Tarde.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroMadrugada, "Madrugada ", buttonStyle))
            {
                model_Manana.SetActive(false);
                model_Dia.gameObject.SetActive(false);
                model_Madrugada.gameObject.SetActive(true);
                model_Noche.gameObject.SetActive(false);
                model_Tarde.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroNoche, "Noche", buttonStyle))
            {
                model_Manana.SetActive(false);
                model_Dia.gameObject.SetActive(false);
                model_Madrugada.gameObject.SetActive(false);
                model_Noche.gameObject.SetActive(true);
                model_Tarde.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroTarde, "Tarde", buttonStyle))
            {
                model_Manana.SetActive(false);
                model_Dia.gameObject.SetActive(false);
                model_Madrugada.gameObject.SetActive(false);
                model_Noche.gameObject.SetActive(false);
                model_Tarde.gameObject.SetActive(true);
            }
        }
    }
}

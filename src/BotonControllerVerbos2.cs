/*
 * Draws a title and five verb buttons while an image target is detected or tracked, and switches
 * which of five child objects is shown. Start runs the setup in order: layout rectangles,
 * registration for tracking events, then finding the children by name and hiding them.
 * OnTrackableStateChanged writes mShowGUIButton and OnGUI reads it, so drawing and input both stop
 * whenever the target is lost.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;
public class BotonControllerVerbos2 : MonoBehaviour, ITrackableEventHandler
{
    private GameObject model_Leer;
    private GameObject model_Caminar;
    private GameObject model_Bailar;
    private GameObject model_Jugar;
    private GameObject model_Escribir;
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// False until the target is first detected or tracked, and set back to false on any other
    /// status.
    /// </summary>
    private bool mShowGUIButton;
    /// <summary>
    /// Screen.width is read in Start, so the layout does not follow resizes or
    /// orientation changes.
    /// </summary>
    private Rect mLabel;
    /// <summary>
    /// Fixed left column, 150 by 30, 10 pixels from the edge, with tops 70 apart starting at 30,
    /// matching the order of the if chain.
    /// </summary>
    private Rect mButtonNumeroLeer;
    private Rect mButtonNumeroCaminar;
    private Rect mButtonNumeroBailar;
    private Rect mButtonNumeroJugar;
    private Rect mButtonNumeroEscribir;
    // Start is called before the first frame update
    void Start()
    {
        mLabel = new Rect (Screen.width/2 - 150, 30, 300, 30);
        // The label is 300 wide and centred: at width 800 it runs from 250 to 550.
        mButtonNumeroLeer = new Rect (Screen.width  - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroCaminar = new Rect (Screen.width  - (Screen.width - 10), 30+70, 150, 30);
        mButtonNumeroBailar = new Rect (Screen.width  - (Screen.width - 10), 30+70+70, 150,30);
        mButtonNumeroJugar = new Rect (Screen.width  - (Screen.width - 10), 30+70+70+70, 150, 30);
        mButtonNumeroEscribir = new Rect (Screen.width - (Screen.width - 10), 30+70+70+70+70, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // The component converts to false when missing; registration is then skipped and the
        // buttons never appear.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Only direct children are searched, and each name must match exactly, or reading
        // .gameObject on null stops Start before the hiding below.
        model_Leer = transform.Find("leer").gameObject;
        model_Caminar = transform.Find("caminar").gameObject;
        model_Bailar = transform.Find("bailar").gameObject;
        model_Jugar = transform.Find("jugar").gameObject;
        model_Escribir = transform.Find("escribir").gameObject;
        model_Leer.SetActive(false);
        model_Caminar.gameObject.SetActive(false);
        model_Bailar.gameObject.SetActive(false);
        model_Jugar.gameObject.SetActive(false);
        model_Escribir.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }


    public void OnTrackableStateChanged(
    TrackableBehaviour.Status previousStatus,
    TrackableBehaviour.Status newStatus)
    {
        // The previous status is ignored; only the new status decides whether the GUI shows.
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
            // The parse result is not checked, and the background color stays set for any GUI
            // drawn after this in the same pass.
            GUI.backgroundColor = newColor;
            // Each branch activates its child and deactivates the other four, so pressing Jugar
            // after Leer leaves only Jugar visible; GUI.Button is true only in the click event.
            if (GUI.Button(mButtonNumeroLeer, "Leer", buttonStyle))
            {
                model_Leer.SetActive(true);
                model_Caminar.gameObject.SetActive(false);
                model_Bailar.gameObject.SetActive(false);
                model_Jugar.gameObject.SetActive(false);
                model_Escribir.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroCaminar, "Caminar ", buttonStyle))
            {
                model_Leer.SetActive(false);
                model_Caminar.gameObject.SetActive(true);
                model_Bailar.gameObject.SetActive(false);
                model_Jugar.gameObject.SetActive(false);
                model_Escribir.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroBailar, "Bailar", buttonStyle))
            {
                model_Leer.SetActive(false);
                model_Caminar.gameObject.SetActive(false);
                model_Bailar.gameObject.SetActive(true);
                model_Jugar.gameObject.SetActive(false);
                model_Escribir.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroJugar, "Jugar", buttonStyle))
            {
                model_Leer.SetActive(false);
                model_Caminar.gameObject.SetActive(false);
                model_Bailar.gameObject.SetActive(false);
                model_Jugar.gameObject.SetActive(true);
                model_Escribir.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroEscribir, "Escribir", buttonStyle))
            {
                model_Leer.SetActive(false);
                model_Caminar.gameObject.SetActive(false);
                model_Bailar.gameObject.SetActive(false);
                model_Jugar.gameObject.SetActive(false);
                model_Escribir.gameObject.SetActive(true);
            }
        }
    }
}

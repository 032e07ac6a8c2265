/*
 * Shows a food-topic menu over a Vuforia target. While the target is detected or tracked, an IMGUI
 * label and five buttons are drawn, and each button shows one of five child models and hides the
 * other four. Start must run first: it builds the screen rectangles, registers for tracking
 * callbacks and hides every model. OnTrackableStateChanged only sets mShowGUIButton, which OnGUI
 * reads on each GUI event to decide whether to draw anything.
 */
using Vuforia;

using UnityEngine;

public class BotonControllerComida2 : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Filled in Start from children of this transform; after Start each button click leaves
    /// exactly one of them active.
    /// </summary>
    GameObject model_Hambre, model_Verduras, model_Frutas, model_Pollo, model_Carne;


    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Written by the tracking callback and read by OnGUI; it stays false until the target is first
    /// reported, so nothing is drawn before that.
    /// </summary>
    private bool mShowGUIButton = false;

    /// <summary>
    /// Start reads Screen.width once, so a later resize
    /// or rotation does not move the label or buttons.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroHambre;
    Rect mButtonNumeroVerduras;
    Rect mButtonNumeroFruta;
    Rect mButtonNumeroPollo;
    Rect mButtonNumeroCarne;

    void Start()
    {
        // Centres the 300-pixel label: on a screen 1080 pixels wide, x is 540 - 150 = 390, so the
        // label spans 390 to 690.
        mLabel = new Rect(Screen.width / 2 - 150, 30, 300, 30);
        // Screen.width - (Screen.width - 10) is always 10, so every button sits at the left edge.
        // Rows start at y 30 and step by 70 with height 30, which leaves 40 pixels between
        // buttons.
        mButtonNumeroHambre = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroVerduras = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroFruta = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroPollo = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mButtonNumeroCarne = new Rect(Screen.width - (Screen.width - 10), 310, 150, 30);
        // The TrackableBehaviour must be on this same GameObject. If none is found, nothing
        // registers, mShowGUIButton stays false and the GUI never appears.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Each name must match a direct child of this transform; if Find returns null, reading
        // .gameObject throws and the rest of Start is skipped.
        model_Hambre = transform.Find("hambre").gameObject;
        model_Verduras = transform.Find("verduras").gameObject;
        model_Frutas = transform.Find("frutas").gameObject;
        model_Carne = transform.Find("carne").gameObject;
        model_Pollo = transform.Find("pollo").gameObject;
        // All models start hidden, so none shows until a button is pressed.
        model_Hambre.SetActive(false);
        model_Verduras.gameObject.SetActive(false);
        model_Frutas.gameObject.SetActive(false);
        model_Carne.gameObject.SetActive(false);
        model_Pollo.gameObject.SetActive(false);
    }

    void Update()
    {
    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Any other status hides the label and buttons, but the last chosen model stays active.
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
            // rebuilt on every call.
            GUIStyle style = new GUIStyle(GUI.skin.button);
            style.fontSize = 16;
            style.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", style);

            GUIStyle style2 = new GUIStyle(GUI.skin.button);
            style2.fontSize = 20;
            style2.normal.textColor = Color.white;
            style2.hover.textColor = Color.magenta;
            Color backgroundColor;
            // The parse result is ignored. The colour is assigned after the label is drawn, so it
            // tints only the buttons that follow.
            ColorUtility.TryParseHtmlString("#9999FF", out backgroundColor);
            GUI.backgroundColor = backgroundColor;
            // GUI.Button returns true only for the event of a click. Because of the else-if chain,
            // at most one branch runs, and the buttons after the clicked one are not processed for
            // that event.
            if (GUI.Button(mButtonNumeroHambre, "Hambre", style2))
            {
                
                model_Hambre.SetActive(true);
                model_Verduras.gameObject.SetActive(false);
                model_Frutas.gameObject.SetActive(false);
                model_Carne.gameObject.SetActive(false);
                model_Pollo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroVerduras, "Verduras", style2))
            {
                model_Hambre.SetActive(false);
                model_Verduras.gameObject.SetActive(true);
                model_Frutas.gameObject.SetActive(false);
                model_Carne.gameObject.SetActive(false);
                model_Pollo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroFruta, "Frutas ", style2))
            {
                model_Hambre.SetActive(false);
                model_Verduras.gameObject.SetActive(false);
                model_Frutas.gameObject.SetActive(true);
                model_Carne.gameObject.SetActive(false);
                model_Pollo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCarne, "Carne", style2))
            {
                // Carne is tested before Pollo although its rectangle is lower (y 310 against
                // 240); test order does not affect placement.
                model_Hambre.SetActive(false);
                model_Verduras.gameObject.SetActive(false);
                model_Frutas.gameObject.SetActive(false);
                model_Carne.gameObject.SetActive(true);
                model_Pollo.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroPollo, "Pollo", style2))
            {
                model_Hambre.SetActive(false);
                model_Verduras.gameObject.SetActive(false);
                model_Frutas.gameObject.SetActive(false);
                model_Carne.gameObject.SetActive(false);
                model_Pollo.gameObject.SetActive(true);
            }
        }
    }

}

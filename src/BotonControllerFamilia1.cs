/*
 * Shows a family-member menu over a Vuforia target: while the target is detected or tracked, a
 * label and six buttons are drawn, and each button shows one child model and hides the other five.
 * Start must run first; it builds the rectangles, registers with the TrackableBehaviour on this
 * GameObject, and finds and hides all six models. OnTrackableStateChanged only sets the flag that
 * gates OnGUI. When the target is lost, the menu disappears but the last chosen model stays
 * active.
 */
using Vuforia;

using UnityEngine;

public class BotonControllerFamilia1 : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Filled in Start from direct children; once a button has been pressed, exactly one is active.
    /// </summary>
    GameObject model_Mama, model_Papa, model_Hermano, model_Hermana, model_Hijo, model_Hija;


    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Read by OnGUI on every GUI event. The callback sets it, and it starts false, so nothing
    /// shows before detection.
    /// </summary>
    private bool mShowGUIButton = false;

    /// <summary>
    /// Rects are computed once from Screen.width in Start.
    /// </summary>
    Rect mLabel;
    Rect mButtonNumeroPapa;
    Rect mButtonNumeroMama;
    Rect mButtonNumeroHermano;
    Rect mButtonNumeroHermana;
    Rect mButtonNumeroHijo;
    Rect mButtonNumeroHija;

    void Start()
    {
        // On a screen 1280 pixels wide, x is 640 - 150 = 490, so the 300-pixel label is centred
        // between 490 and 790.
        mLabel = new Rect(Screen.width / 2 -150, 30, 300, 30);
        // The x expression always equals 10. Six rows run at y 30, 100, 170, 240, 310 and 380, so
        // the last button reaches y 410 and needs at least that much screen height to show fully.
        mButtonNumeroPapa = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroMama = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroHermano = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroHermana = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mButtonNumeroHijo = new Rect(Screen.width - (Screen.width - 10), 310, 150, 30);
        mButtonNumeroHija = new Rect(Screen.width - (Screen.width - 10), 380, 150, 30);
        // Without a TrackableBehaviour on this GameObject, registration is skipped and the menu
        // can never appear.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // All six names must be direct children. A null result from Find makes .gameObject throw,
        // so the remaining models are not found or hidden.
        model_Mama = transform.Find("mama").gameObject;
        model_Papa = transform.Find("papa").gameObject;
        model_Hermano = transform.Find("hermano").gameObject;
        model_Hermana = transform.Find("hermana").gameObject;
        model_Hijo = transform.Find("hijo").gameObject;
        model_Hija = transform.Find("hija").gameObject;
        // The hide order differs from the find order; only the end state matters: all six are
        // inactive.
        model_Mama.SetActive(false);
        model_Papa.gameObject.SetActive(false);
        model_Hijo.gameObject.SetActive(false);
        model_Hija.gameObject.SetActive(false);
        model_Hermano.gameObject.SetActive(false);
        model_Hermana.gameObject.SetActive(false);
    }

    void Update()
    {
    }

    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Any other status hides the label and buttons, but it does not touch the models.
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
            // These styles are allocated anew on each OnGUI call, which can happen several times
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
            // The parse result is unused. The colour is applied after the label, so it affects the
            // buttons drawn next.
            ColorUtility.TryParseHtmlString("#9999FF", out backgroundColor);
            GUI.backgroundColor = backgroundColor;
            // Mamá is tested first although its rectangle is the second row (y 100) and Papá's is
            // the top one (y 30); test order does not move buttons. GUI.Button is true only on the
            // click event, and the else-if chain runs at most one branch per event.
            if (GUI.Button(mButtonNumeroMama, "Mamá", style2))
            {
                
                model_Mama.SetActive(true);
                model_Papa.gameObject.SetActive(false);
                model_Hijo.gameObject.SetActive(false);
                model_Hija.gameObject.SetActive(false);
                model_Hermano.gameObject.SetActive(false);
                model_Hermana.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroPapa, "Papá", style2))
            {
                model_Mama.SetActive(false);
                model_Papa.gameObject.SetActive(true);
                model_Hijo.gameObject.SetActive(false);
                model_Hija.gameObject.SetActive(false);
                model_Hermano.gameObject.SetActive(false);
                model_Hermana.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroHermano, "Hermano ", style2))
            {
                model_Mama.SetActive(false);
                model_Papa.gameObject.SetActive(false);
                model_Hijo.gameObject.SetActive(false);
                model_Hija.gameObject.SetActive(false);
                model_Hermano.gameObject.SetActive(true);
                model_Hermana.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroHermana, "Hermana", style2))
            {
                model_Mama.SetActive(false);
                model_Papa.gameObject.SetActive(false);
                model_Hijo.gameObject.SetActive(false);
                model_Hija.gameObject.SetActive(false);
                model_Hermano.gameObject.SetActive(false);
                model_Hermana.gameObject.SetActive(true);
            }
            else if (GUI.Button(mButtonNumeroHijo, "Hijo", style2))
            {
                model_Mama.SetActive(false);
                model_Papa.gameObject.SetActive(false);
                model_Hijo.gameObject.SetActive(true);
                model_Hija.gameObject.SetActive(false);
                model_Hermano.gameObject.SetActive(false);
                model_Hermana.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroHija, "Hija", style2))
            {
                // Every branch writes all six models, so any selection replaces the previous one
                // regardless of what was shown.
                model_Mama.SetActive(false);
                model_Papa.gameObject.SetActive(false);
                model_Hijo.gameObject.SetActive(false);
                model_Hija.gameObject.SetActive(true);
                model_Hermano.gameObject.SetActive(false);
                model_Hermana.gameObject.SetActive(false);
            }
        }
    }

}

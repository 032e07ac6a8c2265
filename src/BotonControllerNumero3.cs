/*
 * Shows an on-screen menu of five buttons while an image target is detected or tracked, and lets
 * the user choose which one of five child objects is active. Start lays out the rects, registers
 * with the TrackableBehaviour on this GameObject, then looks up the children and hides them.
 * OnTrackableStateChanged only sets mShowGUIButton. OnGUI reads that flag to decide whether to
 * draw, and each press activates its own child and deactivates the other four.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class BotonControllerNumero3 : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// The five children the buttons switch between, found by name in Start; model_video1000 holds
    /// the child named numero1000.
    /// </summary>
    private GameObject model_numero100;
    private GameObject model_video1000;
    private GameObject model_video10000;
    private GameObject model_video100000;
    private GameObject model_video1000000;
    /// <summary>
    /// Stays null when this GameObject has no TrackableBehaviour; then no status callbacks arrive
    /// and the menu never appears.
    /// </summary>
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Written only by OnTrackableStateChanged and read by OnGUI; it starts false, so nothing is
    /// drawn before the target is first reported.
    /// </summary>
    private bool mShowGUIButton = false;
    /// <summary>
    /// Start reads Screen.width once, so a later resize
    /// or rotation does not move these rects. Example: at width 1280 the label starts at x = 640 -
    /// 150 = 490.
    /// </summary>
    Rect mLabel;
    /// <summary>
    /// Button column rows sit at y 30, 100, 170, 240 and 310, a 70 px step that leaves a 40 px gap
    /// between 30 px tall buttons.
    /// </summary>
    Rect mButtonNumero100;
    Rect mButtonNumero1000;
    Rect mButtonNumero10000;
    Rect mButtonNumero100000;
    Rect mButtonNumero1000000;

    void Start()
    {
        // Screen.width / 2 is integer division: at width 1281 it gives 640, so the label x is 490,
        // the same as at 1280.
        mLabel = new Rect((Screen.width / 2) - (300 / 2), 30, 300, 30);
        mButtonNumero100 = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumero1000 = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumero10000 = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumero100000 = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mButtonNumero1000000 = new Rect(Screen.width - (Screen.width - 10), 310, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Find with a plain name searches direct children only; for a missing name it returns
        // null, and reading .gameObject then throws and ends Start.
        model_numero100 = transform.Find("numero100").gameObject;
        model_video1000 = transform.Find("numero1000").gameObject;
        model_video10000 = transform.Find("numero10000").gameObject;
        model_video100000 = transform.Find("numero100000").gameObject;
        model_video1000000 = transform.Find("numero1000000").gameObject;
        // All five start inactive, so no model shows until the first button press, even with the
        // target in view.
        model_numero100.SetActive(false);
        model_video1000.gameObject.SetActive(false);
        model_video10000.gameObject.SetActive(false);
        model_video100000.gameObject.SetActive(false);
        model_video1000000.gameObject.SetActive(false);
    }

    void Update()
    {

    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // Only DETECTED and TRACKED show the menu; every other status hides it.
        if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED)
        {
            mShowGUIButton = true;

        }
        else
        {
            // Hiding the menu leaves the last chosen model active.
            mShowGUIButton = false;
        }
    }

    void OnGUI()
    {
        if (mShowGUIButton)
        {

            // A copy of the button skin gives the label a boxed look without editing the shared
            // GUI.skin.button.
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
            // Tints the controls drawn after this line, so the buttons below use it.
            GUI.backgroundColor = color;

            // GUI.Button returns true only for the event that completes a click; in this else-if
            // chain, a true result skips drawing the buttons after it for that event.
            if (GUI.Button(mButtonNumero100, "Número 100", buttonStyle))
            {
                // Each branch activates its own model and deactivates the other four, so after any
                // press exactly one of the five is active.
                model_numero100.SetActive(true);
                model_video1000.gameObject.SetActive(false);
                model_video10000.gameObject.SetActive(false);
                model_video100000.gameObject.SetActive(false);
                model_video1000000.gameObject.SetActive(false);
            } else if (GUI.Button(mButtonNumero1000, "Número 1000", buttonStyle))
            {
                model_numero100.SetActive(false);
                model_video1000.gameObject.SetActive(true);
                model_video10000.gameObject.SetActive(false);
                model_video100000.gameObject.SetActive(false);
                model_video1000000.gameObject.SetActive(false);
            } else if (GUI.Button(mButtonNumero10000, "Número 10000 ", buttonStyle))
            {
                model_numero100.SetActive(false);
                model_video1000.gameObject.SetActive(false);
                model_video10000.gameObject.SetActive(true);
                model_video100000.gameObject.SetActive(false);
                model_video1000000.gameObject.SetActive(false);
            } else if (GUI.Button(mButtonNumero100000, "Número 100000", buttonStyle))
            {
                model_numero100.SetActive(false);
                model_video1000.gameObject.SetActive(false);
                model_video10000.gameObject.SetActive(false);
                model_video100000.gameObject.SetActive(true);
                model_video1000000.gameObject.SetActive(false);
            } else if (GUI.Button(mButtonNumero1000000, "Número 1000000", buttonStyle))
            {
                model_numero100.SetActive(false);
                model_video1000.gameObject.SetActive(false);
                model_video10000.gameObject.SetActive(false);
                model_video100000.gameObject.SetActive(false);
                model_video1000000.gameObject.SetActive(true);
            }
        }
    }
}

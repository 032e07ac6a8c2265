/*
 * Puts five number buttons in two screen columns over a tracked image target and shows the child
 * object that belongs to the pressed button. Start computes the rectangles, registers this
 * component with the TrackableBehaviour on its GameObject and hides the five children it finds by
 * name. Tracking callbacks flip mShowGUIButton; OnGUI draws the title and buttons only while it is
 * true, and a press activates one child while deactivating the other four.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;
public class BotonControllerTres : MonoBehaviour, ITrackableEventHandler
{
    private GameObject model_numero100;
    private GameObject model_video1000;
    private GameObject model_video10000;
    private GameObject model_video100000;
    private GameObject model_video1000000;
    private TrackableBehaviour mTrackableBehaviour;
    private bool mShowGUIButton;
    /// <summary>
    /// Positions use Screen.width as read in Start; a later change in screen
    /// size leaves them in place.
    /// </summary>
    private Rect mLabel;
    /// <summary>
    /// Three buttons on the left edge and two on the right edge; only these rectangles, and not the
    /// code order, decide where each button appears.
    /// </summary>
    private Rect mButtonNumero100;
    private Rect mButtonNumero1000;
    private Rect mButtonNumero10000;
    private Rect mButtonNumero100000;
    private Rect mButtonNumero1000000;
    // Start is called before the first frame update
    void Start()
    {
        mLabel = new Rect (Screen.width/2 - 150, 30, 300, 30);
        // Screen.width - (Screen.width - 20) is always 20, so the left column starts 20 pixels in,
        // 150 wide, at tops 30, 100 and 170.
        mButtonNumero100 = new Rect (Screen.width  - (Screen.width - 20), 30, 150, 30);
        mButtonNumero1000 = new Rect (Screen.width  - (Screen.width - 20), 30+70, 150, 30);
        mButtonNumero10000 = new Rect (Screen.width  - (Screen.width - 20), 30+70+70, 150,30);
        // The right column is 180 wide and starts at Screen.width - 190, leaving 10 pixels to the
        // right edge: at a width of 1080 it spans 890 to 1070, at tops 30 and 100.
        mButtonNumero100000 = new Rect (Screen.width  - 180 - 10, 30, 180, 30);
        mButtonNumero1000000 = new Rect (Screen.width - 180 - 10, 30+70, 180, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // The lookups use the numero names while the fields keep their own names; each child must
        // be a direct child with exactly that name, or Start stops at the null .gameObject.
        model_numero100 = transform.Find("numero100").gameObject;
        model_video1000 = transform.Find("numero1000").gameObject;
        model_video10000 = transform.Find("numero10000").gameObject;
        model_video100000 = transform.Find("numero100000").gameObject;
        model_video1000000 = transform.Find("numero1000000").gameObject;
        model_numero100.SetActive(false);
        model_video1000.gameObject.SetActive(false);
        model_video10000.gameObject.SetActive(false);
        model_video100000.gameObject.SetActive(false);
        model_video1000000.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }


    public void OnTrackableStateChanged(
    TrackableBehaviour.Status previousStatus,
    TrackableBehaviour.Status newStatus)
    {
        // DETECTED or TRACKED shows the buttons; every other status hides them without touching
        // which child is active.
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
            // The parsed color is applied without checking success, and GUI.backgroundColor is
            // left set after this method returns.
            ColorUtility.TryParseHtmlString("#9999FF", out newColor);
            GUI.backgroundColor = newColor;
            // Only the click event makes GUI.Button return true, so the else-if chain skips later
            // buttons just for that event; on repaint all five are drawn and none fires.
            if (GUI.Button(mButtonNumero100, "Número 100", buttonStyle))
            {
                model_numero100.SetActive(true);
                model_video1000.gameObject.SetActive(false);
                model_video10000.gameObject.SetActive(false);
                model_video100000.gameObject.SetActive(false);
                model_video1000000.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumero1000, "Número 1000", buttonStyle))
            {
                model_numero100.SetActive(false);
                model_video1000.gameObject.SetActive(true);
                model_video10000.gameObject.SetActive(false);
                model_video100000.gameObject.SetActive(false);
                model_video1000000.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumero10000, "Número 10000 ", buttonStyle))
            {
                model_numero100.SetActive(false);
                model_video1000.gameObject.SetActive(false);
                model_video10000.gameObject.SetActive(true);
                model_video100000.gameObject.SetActive(false);
                model_video1000000.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumero100000, "Número 100000", buttonStyle))
            {
                model_numero100.SetActive(false);
                model_video1000.gameObject.SetActive(false);
                model_video10000.gameObject.SetActive(false);
                model_video100000.gameObject.SetActive(true);
                model_video1000000.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumero1000000, "Número 1000000", buttonStyle))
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

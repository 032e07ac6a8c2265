/*
 * Shows six letter buttons over an image target while Vuforia reports the target as detected or
 * tracked, and each button leaves exactly one of six child letter models active. Start registers
 * this component for tracking events and hides all six models. OnTrackableStateChanged sets the
 * mShowGUIButton flag, and OnGUI draws the label and buttons only while that flag is true. Losing
 * the target hides the buttons but leaves the chosen model as it was.
 */
using UnityEngine;
using Vuforia;

public class BotonesLetrasCuatro : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_letraT;
    GameObject model_letraV;
    GameObject model_letraW;
    GameObject model_letraX;
    GameObject model_letraY;
    GameObject model_letraZ;
    TrackableBehaviour mTrackableBehaviour;
    bool mShowGUIButton = false;

    /// <summary>
    /// These are fixed pixel positions that do not scale with screen size. The label spans x = 250
    /// to 550 and the 120-wide buttons span x = 50 to 170, so they do not overlap horizontally.
    /// </summary>
    Rect mLabel = new Rect(250, 30, 300, 30);

    /// <summary>
    /// Buttons step down by 70 from y = 30 to y = 380, and the sixth ends at y = 410, so a screen
    /// shorter than that cuts it off.
    /// </summary>
    Rect mButtonLetraT = new Rect(50, 30, 120, 30);
    Rect mButtonLetraV = new Rect(50, 100, 120, 30);
    Rect mButtonLetraW = new Rect(50, 170, 120, 30);
    Rect mButtonLetraX = new Rect(50, 240, 120, 30);
    Rect mButtonLetraY = new Rect(50, 310, 120, 30);
    Rect mButtonLetraZ = new Rect(50, 380, 120, 30);


    // Start is called before the first frame update
    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Registration is skipped if no TrackableBehaviour is attached, and then the flag never
        // becomes true and no buttons appear.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Each name must match a direct child. A missing one makes .gameObject throw and leaves
        // this field and the later ones null.
        model_letraT = transform.Find("letraT2").gameObject;
        model_letraV = transform.Find("letraV2").gameObject;
        model_letraW = transform.Find("letraW2").gameObject;
        model_letraX = transform.Find("letraX2").gameObject;
        model_letraY = transform.Find("letraY2").gameObject;
        model_letraZ = transform.Find("letraZ2").gameObject;

        model_letraT.SetActive(false);
        model_letraV.gameObject.SetActive(false);
        model_letraW.gameObject.SetActive(false);
        model_letraX.gameObject.SetActive(false);
        model_letraY.gameObject.SetActive(false);
        model_letraZ.gameObject.SetActive(false);
    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED)
        {
            mShowGUIButton = true;
        }
        else
        {
            mShowGUIButton = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    void OnGUI()
    {
        if (mShowGUIButton)
        {
            // The label is drawn with a copy of the skin's button style, so it gets a button
            // background even though it is not clickable.
            GUIStyle labelButton = new GUIStyle(GUI.skin.button);
            labelButton.fontSize = 16;
            labelButton.normal.textColor = Color.blue;
            GUI.Label(mLabel, "Selecciona uno de los botones", labelButton);

            GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
            buttonStyle.fontSize = 20;
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.magenta;
            Color myColor;
            myColor = new Color();
            // The result of the parse is ignored. The color goes into the static
            // GUI.backgroundColor, which stays set for GUI drawn after it in this event.
            ColorUtility.TryParseHtmlString("#9999FF", out myColor);
            GUI.backgroundColor = myColor;

            // A click that returns true ends the else-if chain for that event. Each branch enables
            // one model and disables the other five, so at most one letter is visible.
            if (GUI.Button(mButtonLetraT, "Letra T", buttonStyle))
            {
                model_letraT.SetActive(true);
                model_letraV.gameObject.SetActive(false);
                model_letraW.gameObject.SetActive(false);
                model_letraX.gameObject.SetActive(false);
                model_letraY.gameObject.SetActive(false);
                model_letraZ.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraV, "Letra V", buttonStyle))
            {

                model_letraT.SetActive(false);
                model_letraV.gameObject.SetActive(true);
                model_letraW.gameObject.SetActive(false);
                model_letraX.gameObject.SetActive(false);
                model_letraY.gameObject.SetActive(false);
                model_letraZ.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraW, "Letra W ", buttonStyle))
            {

                model_letraT.SetActive(false);
                model_letraV.gameObject.SetActive(false);
                model_letraW.gameObject.SetActive(true);
                model_letraX.gameObject.SetActive(false);
                model_letraY.gameObject.SetActive(false);
                model_letraZ.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraX, "Letra X", buttonStyle))
            {

                model_letraT.SetActive(false);
                model_letraV.gameObject.SetActive(false);
                model_letraW.gameObject.SetActive(false);
                model_letraX.gameObject.SetActive(true);
                model_letraY.gameObject.SetActive(false);
                model_letraZ.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraY, "Letra Y", buttonStyle))
            {

                model_letraT.SetActive(false);
                model_letraV.gameObject.SetActive(false);
                model_letraW.gameObject.SetActive(false);
                model_letraX.gameObject.SetActive(false);
                model_letraY.gameObject.SetActive(true);
                model_letraZ.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraZ, "Letra Z", buttonStyle))
            {

                model_letraT.SetActive(false);
                model_letraV.gameObject.SetActive(false);
                model_letraW.gameObject.SetActive(false);
                model_letraX.gameObject.SetActive(false);
                model_letraY.gameObject.SetActive(false);
                model_letraZ.gameObject.SetActive(true);
            }
        }
    }
}

/*
 * Shows five letter buttons over an image target while Vuforia reports the target as detected or
 * tracked, and each button leaves one of five child letter models active with the rest hidden.
 * Start wires up the tracking callback and hides the models. OnTrackableStateChanged keeps
 * mShowGUIButton in step with the target's status, and OnGUI draws only while that flag is set.
 */
using UnityEngine;
using Vuforia;

public class BotonesLetrasDos : MonoBehaviour, ITrackableEventHandler
{
    GameObject model_letraH;
    GameObject model_letraJ;
    GameObject model_letraK;
    GameObject model_letraL;
    GameObject model_letraM;
    TrackableBehaviour mTrackableBehaviour;
    bool mShowGUIButton = false;

    Rect mLabel = new Rect(250, 30, 300, 30);

    Rect mButtonLetraH = new Rect(50, 30, 120, 30);
    Rect mButtonLetraJ = new Rect(50, 100, 120, 30);
    Rect mButtonLetraK = new Rect(50, 170, 120, 30);
    Rect mButtonLetraL = new Rect(50, 240, 120, 30);
    /// <summary>
    /// The gap widens before this button to 80 instead of 70, so it spans y = 320 to 350.
    /// </summary>
    Rect mButtonLetraM = new Rect(50, 320, 120, 30);

    // Start is called before the first frame update
    void Start()
    {
        // Start runs before the first OnGUI, so the model fields below are set before any button
        // press can use them.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Lookups use direct child names. A name that does not match makes .gameObject throw and
        // ends Start at that line.
        model_letraH = transform.Find("letraH2").gameObject;
        model_letraJ = transform.Find("letraJ2").gameObject;
        model_letraK = transform.Find("letraK2").gameObject;
        model_letraL = transform.Find("letraL2").gameObject;
        model_letraM = transform.Find("letraM1").gameObject;

        model_letraH.SetActive(false);
        model_letraJ.gameObject.SetActive(false);
        model_letraK.gameObject.SetActive(false);
        model_letraL.gameObject.SetActive(false);
        model_letraM.gameObject.SetActive(false);
    }
    public void OnTrackableStateChanged(
            TrackableBehaviour.Status previousStatus,
            TrackableBehaviour.Status newStatus)
    {
        // The previous status is not read and only the new one decides. For example, going from
        // TRACKED to any other status hides the buttons at once.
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
    // Update is called once per frame
    void Update()
    {
        
    }
    void OnGUI()
    {
        if (mShowGUIButton)
        {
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
            // This is parsed as an HTML hex color and the bool result is ignored.
            // GUI.backgroundColor is static, so the tint stays for GUI drawn later in the event.
            ColorUtility.TryParseHtmlString("#99FFB3", out myColor);
            GUI.backgroundColor = myColor;

            // GUI.Button is true only on the event that completes the click, and the else-if chain
            // then skips the later buttons. Each branch shows one model and hides the other four.
            if (GUI.Button(mButtonLetraH, "Letra H", buttonStyle))
            {
                model_letraH.SetActive(true);
                model_letraJ.gameObject.SetActive(false);
                model_letraK.gameObject.SetActive(false);
                model_letraL.gameObject.SetActive(false);
                model_letraM.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraJ, "Letra J", buttonStyle))
            {

                model_letraH.SetActive(false);
                model_letraJ.gameObject.SetActive(true);
                model_letraK.gameObject.SetActive(false);
                model_letraL.gameObject.SetActive(false);
                model_letraM.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraK, "Letra K ", buttonStyle))
            {

                model_letraH.SetActive(false);
                model_letraJ.gameObject.SetActive(false);
                model_letraK.gameObject.SetActive(true);
                model_letraL.gameObject.SetActive(false);
                model_letraM.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraL, "Letra L", buttonStyle))
            {

                model_letraH.SetActive(false);
                model_letraJ.gameObject.SetActive(false);
                model_letraK.gameObject.SetActive(false);
                model_letraL.gameObject.SetActive(true);
                model_letraM.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraM, "Letra M", buttonStyle))
            {

                model_letraH.SetActive(false);
                model_letraJ.gameObject.SetActive(false);
                model_letraK.gameObject.SetActive(false);
                model_letraL.gameObject.SetActive(false);
                model_letraM.gameObject.SetActive(true);
            }
        }
    }
}

/*
 * Shows five vowel buttons over an image target while Vuforia reports the target as detected or
 * tracked, and each button leaves one of five child vowel models active and hides the rest. Start
 * registers this component for tracking events and hides the models. OnTrackableStateChanged sets
 * mShowGUIButton, and OnGUI draws the label and buttons only while it is true.
 */
using UnityEngine;
using Vuforia;

public class BotonesVocales : MonoBehaviour,ITrackableEventHandler
{
    GameObject model_letraA;
    GameObject model_letraE;
    GameObject model_letraI;
    GameObject model_letraO;
    GameObject model_letraU;
    TrackableBehaviour mTrackableBehaviour;
    bool mShowGUIButton = false;

    Rect mLabel = new Rect(250, 30, 300, 30);

    /// <summary>
    /// This is a fixed pixel layout with x = 50 to 170 and y stepping by 70 from 30, except for a
    /// last step of 80 to y = 320.
    /// </summary>
    Rect mButtonLetraA = new Rect(50, 30, 120, 30);
    Rect mButtonLetraE = new Rect(50, 100, 120, 30);
    Rect mButtonLetraI = new Rect(50, 170, 120, 30);
    Rect mButtonLetraO = new Rect(50, 240, 120, 30);
    Rect mButtonLetraU = new Rect(50, 320, 120, 30);

    // Start is called before the first frame update
    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Names must match direct children. A mismatch makes .gameObject throw and leaves this
        // field and the later ones null.
        model_letraA = transform.Find("letraA2").gameObject;
        model_letraE = transform.Find("letraE2").gameObject;
        model_letraI = transform.Find("letraI2").gameObject;
        model_letraO = transform.Find("letraO2").gameObject;
        model_letraU = transform.Find("letraU2").gameObject;

        // The hiding order does not matter, since all five models are off before the first OnGUI
        // and Start runs before it.
        model_letraO.SetActive(false);
        model_letraU.gameObject.SetActive(false);
        model_letraI.gameObject.SetActive(false);
        model_letraA.gameObject.SetActive(false);
        model_letraE.gameObject.SetActive(false);
    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // Only these two statuses show the buttons. Any other new status hides them without
        // changing which model is active.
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
            // The bool result is ignored, and the static GUI.backgroundColor keeps this tint for
            // GUI drawn after it in the same event.
            ColorUtility.TryParseHtmlString("#72FF73", out myColor);
            GUI.backgroundColor = myColor;

            // A button returns true only on the event that completes a click on it, and the
            // else-if chain then skips the buttons below for that event. Each branch shows one
            // vowel and hides the other four.
            if (GUI.Button(mButtonLetraA, "Vocal A", buttonStyle))
            {
                model_letraA.SetActive(true);
                model_letraE.gameObject.SetActive(false);
                model_letraI.gameObject.SetActive(false);
                model_letraO.gameObject.SetActive(false);
                model_letraU.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraE, "Vocal E", buttonStyle))
            {

                model_letraA.SetActive(false);
                model_letraE.gameObject.SetActive(true);
                model_letraI.gameObject.SetActive(false);
                model_letraO.gameObject.SetActive(false);
                model_letraU.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraI, "Vocal I ", buttonStyle))
            {

                model_letraA.SetActive(false);
                model_letraE.gameObject.SetActive(false);
                model_letraI.gameObject.SetActive(true);
                model_letraO.gameObject.SetActive(false);
                model_letraU.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraO, "Vocal O", buttonStyle))
            {

                model_letraA.SetActive(false);
                model_letraE.gameObject.SetActive(false);
                model_letraI.gameObject.SetActive(false);
                model_letraO.gameObject.SetActive(true);
                model_letraU.gameObject.SetActive(false);
            }

            else if (GUI.Button(mButtonLetraU, "Vocal U", buttonStyle))
            {

                model_letraA.SetActive(false);
                model_letraE.gameObject.SetActive(false);
                model_letraI.gameObject.SetActive(false);
                model_letraO.gameObject.SetActive(false);
                model_letraU.gameObject.SetActive(true);
            }
        }
    }
}

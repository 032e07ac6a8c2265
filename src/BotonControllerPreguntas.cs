/*
 * Shows an on-screen menu of four question-word buttons while an image target is detected or
 * tracked, and switches which of four child objects is active. Start computes the rects, registers
 * with the TrackableBehaviour on this GameObject and hides the children. The tracking callback
 * only sets mShowGUIButton, which gates all drawing in OnGUI. A press activates one child and
 * deactivates the other three.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class BotonControllerPreguntas : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Assigned in Start from the children como, cuando, que and donde.
    /// </summary>
    private GameObject model_Como;
    private GameObject model_Cuando;
    private GameObject model_Que;
    private GameObject model_Donde;
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// False until the first DETECTED or TRACKED status, so OnGUI draws nothing and the model
    /// fields are never touched before Start has set them.
    /// </summary>
    private bool mShowGUIButton = false;
    /// <summary>
    /// Rects are computed once from Screen.width in Start; the x of 10 never depends on the
    /// width.
    /// </summary>
    Rect mLabel;
    /// <summary>
    /// Rows sit at y 30, 100, 170 and 240; mButtonNumeroQue is the 170 row and mButtonNumeroDonde
    /// the 240 row.
    /// </summary>
    Rect mButtonNumeroComo;
    Rect mButtonNumeroCuando;
    Rect mButtonNumeroQue;
    Rect mButtonNumeroDonde;

    void Start()
    {
        mLabel = new Rect((Screen.width / 2) - (300 / 2), 30, 300, 30);
        mButtonNumeroComo = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroCuando = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroQue = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroDonde = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        // With no TrackableBehaviour on this GameObject, nothing is registered and the menu never
        // appears.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // A child name missing from the direct children makes Find return null, and reading
        // .gameObject then throws.
        model_Como = transform.Find("como").gameObject;
        model_Cuando = transform.Find("cuando").gameObject;
        model_Donde = transform.Find("donde").gameObject;
        model_Que = transform.Find("que").gameObject;
        model_Como.SetActive(false);
        model_Cuando.gameObject.SetActive(false);
        model_Donde.gameObject.SetActive(false);
        model_Que.gameObject.SetActive(false); 
    }

    void Update()
    {

    }

    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // Any status other than DETECTED or TRACKED hides the menu; the active model is left as it
        // is.
        if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED)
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

            // The styles are rebuilt on every OnGUI call, which can happen several times per
            // frame.
            GUIStyle labelStyle = new GUIStyle(GUI.skin.button);
            labelStyle.fontSize = 16;
            labelStyle.normal.textColor = Color.cyan;
            GUI.Label(mLabel, "Selecciona uno de los botones", labelStyle);

            GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
            buttonStyle.fontSize = 20;
            buttonStyle.normal.textColor = Color.white;
            buttonStyle.hover.textColor = Color.magenta;

            Color color;
            // The bool result is not checked; color is whatever the parse produced.
            ColorUtility.TryParseHtmlString("#9999FF", out color);
            GUI.backgroundColor = color;

            if (GUI.Button(mButtonNumeroComo, "¿Cómo?", buttonStyle))
            {
                model_Como.SetActive(true);
                model_Cuando.gameObject.SetActive(false);
                model_Donde.gameObject.SetActive(false);
                model_Que.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroCuando, "¿Cúando?", buttonStyle))
            {
                model_Como.SetActive(false);
                model_Cuando.gameObject.SetActive(true);
                model_Donde.gameObject.SetActive(false);
                model_Que.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroDonde, "¿Dónde? ", buttonStyle))
            {
                model_Como.SetActive(false);
                model_Cuando.gameObject.SetActive(false);
                model_Donde.gameObject.SetActive(true);
                model_Que.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroQue, "¿Qué?", buttonStyle))
            {
                // As in each branch, the chosen model is activated and the other three
                // deactivated, leaving exactly one active.
                model_Como.SetActive(false);
                model_Cuando.gameObject.SetActive(false);
                model_Donde.gameObject.SetActive(false);
                model_Que.gameObject.SetActive(true);
            }
        }
    }
}

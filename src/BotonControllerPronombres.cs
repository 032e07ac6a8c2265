/*
 * Shows a four-button pronoun menu while an image target is detected or tracked, and switches
 * which of four child objects is active. Start computes the rects, registers with the
 * TrackableBehaviour on this GameObject, then finds and hides the children. Tracking callbacks
 * only set mShowGUIButton, which gates everything OnGUI does. A press activates its child and
 * deactivates the other three.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class BotonControllerPronombres : MonoBehaviour, ITrackableEventHandler
{
    private GameObject model_Tu;
    private GameObject model_ElElla;
    private GameObject model_Todos;
    private GameObject model_NosotrosDos;
    /// <summary>
    /// GetComponent looks only on this GameObject; if it finds nothing, the handler is not
    /// registered and the menu never shows.
    /// </summary>
    private TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// Starts false, so OnGUI skips all drawing until the target is first detected.
    /// </summary>
    private bool mShowGUIButton = false;
    /// <summary>
    /// Fixed in Start: with width 800 the label x is 400 - 150 = 250, and the
    /// buttons stay at x = 10.
    /// </summary>
    Rect mLabel;
    /// <summary>
    /// Four rows at y 30, 100, 170 and 240, each 150 by 30 px.
    /// </summary>
    Rect mButtonNumeroTu;
    Rect mButtonNumeroElElla;
    Rect mButtonNumeroTodos;
    Rect mButtonNumeroNosotrosDos;

    void Start()
    {
        mLabel = new Rect((Screen.width / 2) - (300 / 2), 30, 300, 30);
        mButtonNumeroTu = new Rect(Screen.width - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroElElla = new Rect(Screen.width - (Screen.width - 10), 100, 150, 30);
        mButtonNumeroTodos = new Rect(Screen.width - (Screen.width - 10), 170, 150, 30);
        mButtonNumeroNosotrosDos = new Rect(Screen.width - (Screen.width - 10), 240, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }

        // Each Find needs a direct child with that name; on a miss, reading .gameObject on the
        // null result throws.
        model_Tu = transform.Find("tu").gameObject;
        model_ElElla = transform.Find("elella").gameObject;
        model_Todos = transform.Find("todos").gameObject;
        model_NosotrosDos = transform.Find("nosotros").gameObject;
        // All four start hidden, so no model shows before a button is pressed.
        model_Tu.SetActive(false);
        model_ElElla.gameObject.SetActive(false);
        model_Todos.gameObject.SetActive(false);
        model_NosotrosDos.gameObject.SetActive(false);
    }

    void Update()
    {

    }

    /// <summary>
    /// Vuforia calls this after Start has registered the handler; previousStatus is unused.
    /// </summary>
    public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
    {
        // Only DETECTED and TRACKED show the menu; all other statuses hide it but leave the chosen
        // model active.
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

            // Built from the button skin so the label gets a box; the copy leaves GUI.skin.button
            // unchanged.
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
            // The colour set here tints the four buttons drawn after it.
            GUI.backgroundColor = color;

            // GUI.Button is true only on the event that completes a click, and a true result skips
            // the later buttons in the chain for that event.
            if (GUI.Button(mButtonNumeroTu, "Tu", buttonStyle))
            {
                // Every branch sets one model on and three off, keeping at most one active.
                model_Tu.SetActive(true);
                model_ElElla.gameObject.SetActive(false);
                model_Todos.gameObject.SetActive(false);
                model_NosotrosDos.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroElElla, "El /Ella", buttonStyle))
            {
                model_Tu.SetActive(false);
                model_ElElla.gameObject.SetActive(true);
                model_Todos.gameObject.SetActive(false);
                model_NosotrosDos.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroTodos, "Todos ", buttonStyle))
            {
                model_Tu.SetActive(false);
                model_ElElla.gameObject.SetActive(false);
                model_Todos.gameObject.SetActive(true);
                model_NosotrosDos.gameObject.SetActive(false);
            }
            else if (GUI.Button(mButtonNumeroNosotrosDos, "Nosotros dos", buttonStyle))
            {
                model_Tu.SetActive(false);
                model_ElElla.gameObject.SetActive(false);
                model_Todos.gameObject.SetActive(false);
                model_NosotrosDos.gameObject.SetActive(true);
            }
        }
    }
}

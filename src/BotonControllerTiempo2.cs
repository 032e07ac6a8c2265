/*
 * Draws a title and five buttons while an image target is tracked; each button makes one of five
 * child objects visible and hides the rest. Start must run first: it fixes the layout, registers
 * this component for tracking events, and looks up and hides the children. OnTrackableStateChanged
 * and OnGUI share only mShowGUIButton, which gates all drawing and input.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;
public class BotonControllerTiempo2 : MonoBehaviour, ITrackableEventHandler
{
    /// <summary>
    /// Direct children found by name in Start; after any press exactly one of them is active, and
    /// that choice survives losing and finding the target again.
    /// </summary>
    private GameObject model_Ayer;
    private GameObject model_Hoy;
    private GameObject model_Semana;
    private GameObject model_Anio;
    private GameObject model_Mes;
    private TrackableBehaviour mTrackableBehaviour;
    private bool mShowGUIButton;
    /// <summary>
    /// Rects are computed from Screen.width in Start and are not updated on
    /// resize or rotation.
    /// </summary>
    private Rect mLabel;
    /// <summary>
    /// A single left column, 150 wide and 30 high, tops at 30, 100, 170, 240 and 310, in the same
    /// top-to-bottom order as the if chain in OnGUI.
    /// </summary>
    private Rect mButtonNumeroAyer;
    private Rect mButtonNumeroHoy;
    private Rect mButtonNumeroSemana;
    private Rect mButtonNumeroAnio;
    private Rect mButtonNumeroMes;
    // Start is called before the first frame update
    void Start()
    {
        // A 300 wide label centred on the screen: for a width of 720 it spans 210 to 510.
        mLabel = new Rect (Screen.width/2 - 150, 30, 300, 30);
        mButtonNumeroAyer = new Rect (Screen.width  - (Screen.width - 10), 30, 150, 30);
        mButtonNumeroHoy = new Rect (Screen.width  - (Screen.width - 10), 30+70, 150, 30);
        mButtonNumeroSemana = new Rect (Screen.width  - (Screen.width - 10), 30+70+70, 150,30);
        mButtonNumeroAnio = new Rect (Screen.width  - (Screen.width - 10), 30+70+70+70, 150, 30);
        mButtonNumeroMes = new Rect (Screen.width - (Screen.width - 10), 30+70+70+70+70, 150, 30);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // A missing component converts to false, so registration is skipped and mShowGUIButton
        // stays false for good.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        model_Ayer = transform.Find("ayer").gameObject;
        model_Hoy = transform.Find("hoy").gameObject;
        model_Semana = transform.Find("semana").gameObject;
        model_Anio = transform.Find("anio").gameObject;
        model_Mes = transform.Find("mes").gameObject;
        // Every child starts hidden, so nothing but the buttons appears until one is pressed.
        model_Ayer.SetActive(false);
        model_Hoy.gameObject.SetActive(false);
        model_Semana.gameObject.SetActive(false);
        model_Anio.gameObject.SetActive(false);
        model_Mes.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {

    }


    public void OnTrackableStateChanged(
    TrackableBehaviour.Status previousStatus,
    TrackableBehaviour.Status newStatus)
    {
        // The GUI flag follows only DETECTED and TRACKED; the previous status is ignored.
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
            // The return value of TryParseHtmlString is not checked, and the resulting color is
            // set as GUI.backgroundColor without being restored afterwards, so it tints any GUI
            // drawn later in the same pass.
            ColorUtility.TryParseHtmlString("#9999FF", out newColor);
            GUI.backgroundColor = newColor;
            // Each branch sets all five children explicitly: pressing Mes after Hoy turns Hoy off
            // and Mes on, in one event.
            if (GUI.Button(mButtonNumeroAyer, "Ayer", buttonStyle))
            {
                model_Ayer.SetActive(true);
                model_Hoy.gameObject.SetActive(false);
                model_Semana.gameObject.SetActive(false);
                model_Anio.gameObject.SetActive(false);
                model_Mes.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroHoy, "Hoy", buttonStyle))
            {
                model_Ayer.SetActive(false);
                model_Hoy.gameObject.SetActive(true);
                model_Semana.gameObject.SetActive(false);
                model_Anio.gameObject.SetActive(false);
                model_Mes.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroSemana, "Semana ", buttonStyle))
            {
                model_Ayer.SetActive(false);
                model_Hoy.gameObject.SetActive(false);
                model_Semana.gameObject.SetActive(true);
                model_Anio.gameObject.SetActive(false);
                model_Mes.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroAnio, "Año", buttonStyle))
            {
                model_Ayer.SetActive(false);
                model_Hoy.gameObject.SetActive(false);
                model_Semana.gameObject.SetActive(false);
                model_Anio.gameObject.SetActive(true);
                model_Mes.gameObject.SetActive(false);

            }
            else if (GUI.Button(mButtonNumeroMes, "Mes", buttonStyle))
            {
                model_Ayer.SetActive(false);
                model_Hoy.gameObject.SetActive(false);
                model_Semana.gameObject.SetActive(false);
                model_Anio.gameObject.SetActive(false);
                model_Mes.gameObject.SetActive(true);
            }
        }
    }
}

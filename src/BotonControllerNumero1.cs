/*
 * Shows a column of ten buttons over the camera view while the Vuforia target this component sits
 * on is detected or tracked, and lets the user choose which one of ten child objects under that
 * target is visible. Start fixes the on-screen rectangles, registers this object for tracking
 * events, looks up the ten children by name and hides them all. OnTrackableStateChanged only sets
 * mShowGUIButton. OnGUI reads that flag on every GUI event, draws the label and buttons, and on a
 * click activates the matching child and deactivates the other nine.
 */
using UnityEngine;
using Vuforia;
/// <summary>
/// Needs to sit on the same GameObject as a TrackableBehaviour, with the ten children named in
/// Start directly beneath it; Unity calls Start and OnGUI, and Vuforia calls the tracking callback.
/// </summary>
public class BotonControllerNumero1 : MonoBehaviour, ITrackableEventHandler
{
    //SE REGISRTRA EL OBJETO Y SE ENLAZA CON EL COMPONENTE OBJETIVO DEL VUFORIA
    private GameObject model_numero10,model_video11,model_video12,model_video13,model_video14,model_video15,model_video16,model_video17,model_video18,model_video19 ;
     /// <summary>
     /// Null when the GameObject has no TrackableBehaviour; Start then skips registration and the
     /// buttons never appear.
     /// </summary>
     private TrackableBehaviour mTrackableBehaviour;
     /// <summary>
     /// Written only by OnTrackableStateChanged and read by OnGUI; it stays false until the first
     /// DETECTED or TRACKED event, so nothing is drawn before the target is seen.
     /// </summary>
     private bool mShowGUIButton;

     /// <summary>
     /// Start reads Screen.width once, so a later resize
     /// or rotation does not move the label. On a 1080-wide screen the label starts at 390 and is
     /// centred.
     /// </summary>
     private Rect mLabel; // The position of the label
     /// <summary>
     /// All buttons share x = 10 and width 120 and step down by 50 from y = 30, leaving a 10-pixel
     /// gap between 40-high buttons; the last one, at y = 480, reaches down to y = 520.
     /// </summary>
     private Rect mButtonNumero10; // The position of the button
     private Rect mButtonNumero11; // The position of the button
     private Rect mButtonNumero12; // The position of the button
     private Rect mButtonNumero13; // The position of the button
     private Rect mButtonNumero14; // The position of the button
     private Rect mButtonNumero15; // The position of the button
     private Rect mButtonNumero16; // The position of the button
     private Rect mButtonNumero17; // The position of the button
     private Rect mButtonNumero18; // The position of the button
     private Rect mButtonNumero19; // The position of the button
   
    //ASIGNA EL OBJETO AL EVENTO PARA INICIARLO
     void Start()
     {
        mLabel = new Rect(Screen.width / 2 -150, 30, 300, 30);
        // Screen.width - (Screen.width - 10) reduces to 10 for any width, so every button's left
        // edge sits 10 pixels from the left side of the screen.
        mButtonNumero10 = new Rect(Screen.width - (Screen.width -10), 30, 120, 40);
        mButtonNumero11 = new Rect(Screen.width - (Screen.width -10), 80, 120, 40);
        mButtonNumero12 = new Rect(Screen.width - (Screen.width -10), 130, 120, 40);
        mButtonNumero13 = new Rect(Screen.width - (Screen.width -10), 180, 120, 40);
        mButtonNumero14 = new Rect(Screen.width - (Screen.width -10), 230, 120, 40);
        mButtonNumero15 = new Rect(Screen.width - (Screen.width -10), 280, 120, 40);
        mButtonNumero16 = new Rect(Screen.width - (Screen.width -10), 330, 120, 40);
        mButtonNumero17 = new Rect(Screen.width - (Screen.width -10), 380, 120, 40);
        mButtonNumero18 = new Rect(Screen.width - (Screen.width -10), 430, 120, 40);
        mButtonNumero19 = new Rect(Screen.width - (Screen.width -10), 480, 120, 40);
        // Looked up on this same GameObject; if it is absent, the check below skips registration.
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        if (mTrackableBehaviour)
        {
            // Registration makes Vuforia call OnTrackableStateChanged on this object; without it
            // mShowGUIButton never becomes true.
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        //ASIGNAMOS LOS OBJETOS Y LAS POSISIONES A CADA UNO DE ELLOS
        model_numero10 = transform.Find("numero_10v2").gameObject;
        // Transform.Find matches these names among the direct children of this transform; a
        // missing name makes Find return null and the .gameObject access throw, which stops Start
        // before the hiding below runs.
        model_video11 = transform.Find("numero11").gameObject;
        model_video12 = transform.Find("numero12").gameObject;
        model_video13 = transform.Find("numero13").gameObject;
        model_video14 = transform.Find("numero14").gameObject;
        model_video15 = transform.Find("numero15").gameObject;
        model_video16 = transform.Find("numero16").gameObject;
        model_video17 = transform.Find("numero17").gameObject;
        model_video18 = transform.Find("numero18").gameObject;
        model_video19 = transform.Find("numero19").gameObject;

         // All ten start hidden, so nothing appears on the target until a button is pressed.
         model_numero10.SetActive(false); 
         model_video11.SetActive(false);
         model_video12.SetActive(false);
         model_video13.SetActive(false);
         model_video14.SetActive(false);
         model_video15.SetActive(false);
         model_video16.SetActive(false);
         model_video17.SetActive(false);
         model_video18.SetActive(false);
         model_video19.SetActive(false);
     }

     /// <summary>
     /// Empty; the work happens in Start, the tracking callback and OnGUI.
     /// </summary>
     void Update()
     {
        
     }

     /// <summary>
     /// Called by Vuforia once Start has registered this handler; previousStatus is not read.
     /// </summary>
     public void OnTrackableStateChanged(
                                     TrackableBehaviour.Status previousStatus,
                                     TrackableBehaviour.Status newStatus)
     {
         //VERIFICAMOS SI SE DETECTA EL OBJETIVO
         if (newStatus == TrackableBehaviour.Status.DETECTED ||
             newStatus == TrackableBehaviour.Status.TRACKED)
         {
             // Either DETECTED or TRACKED shows the label and buttons.
             mShowGUIButton = true;
         } else {
             // Any other status hides the label and buttons, but only the flag changes here: the
             // model chosen earlier stays active.
             mShowGUIButton = false;
         }
     }
     // FUNCION PARA EL EVENTO ONCLICK MOSTRARA EL OBJETO 
     void OnGUI()
     {
         if (mShowGUIButton) // Show the label and the buttons only when the target is being tracked by the camera
         {
             // Set the text style
             GUIStyle labelStyleBlue = new GUIStyle(GUI.skin.button);
             // A fresh style is copied from GUI.skin.button on every OnGUI call, so the label
             // takes the button look, and changing fontSize here leaves the shared skin as it was.
             labelStyleBlue.fontSize = 17;
             labelStyleBlue.normal.textColor=Color.cyan;
             // Show label
             GUI.Label(mLabel,
                             "Selecciona uno de los botones",
                             labelStyleBlue);
             // Set the button't text style
             GUIStyle buttonStyle = new GUIStyle(GUI.skin.button);
             buttonStyle.fontSize = 20;
             buttonStyle.normal.textColor=Color.white;
             buttonStyle.hover.textColor=Color.magenta;

             Color rgb_blue;
             rgb_blue = new Color();
             // TryParseHtmlString writes rgb_blue through its out parameter and its return value
             // is ignored; the buttons drawn below take this background colour.
             ColorUtility.TryParseHtmlString("#9999FF", out rgb_blue);
             GUI.backgroundColor=rgb_blue;
			
             //ASIGNA LOS BOTONES , CREA UN EVENTO EN CADA UNO DE ELLOS PARA ASI SELECCIONAR EL OBJETO QUE QUIERE VISUALIZAR EN REALIDAD AUMENTADA
            
             if (GUI.Button(mButtonNumero10, "Número 10", buttonStyle))
             {
                 // GUI.Button returns true only for the event in which a click on its rectangle
                 // completes. The else-if chain then skips the later GUI.Button calls for that
                 // event, so no more than one branch runs per OnGUI pass, and each branch sets all
                 // ten children so that only the chosen one is active.
                 model_numero10.SetActive(true); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(false);
                  model_video13.SetActive(false);
                  model_video14.SetActive(false);
                  model_video15.SetActive(false);
                  model_video16.SetActive(false);
                  model_video17.SetActive(false);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
             else if(GUI.Button(mButtonNumero11, "Número 11", buttonStyle))
             {
                 model_numero10.SetActive(false); 
                  model_video11.SetActive(true);
                  model_video12.SetActive(false);
                  model_video13.SetActive(false);
                  model_video14.SetActive(false);
                  model_video15.SetActive(false);
                  model_video16.SetActive(false);
                  model_video17.SetActive(false);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
             else if(GUI.Button(mButtonNumero12, "Número 12 ", buttonStyle))
             {
                   model_numero10.SetActive(false); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(true);
                  model_video13.SetActive(false);
                  model_video14.SetActive(false);
                  model_video15.SetActive(false);
                  model_video16.SetActive(false);
                  model_video17.SetActive(false);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero13, "Número 13", buttonStyle))
             {
                  model_numero10.SetActive(false); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(false);
                  model_video13.SetActive(true);
                  model_video14.SetActive(false);
                  model_video15.SetActive(false);
                  model_video16.SetActive(false);
                  model_video17.SetActive(false);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero14, "Número 14", buttonStyle))
             {
                 model_numero10.SetActive(false); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(false);
                  model_video13.SetActive(false);
                  model_video14.SetActive(true);
                  model_video15.SetActive(false);
                  model_video16.SetActive(false);
                  model_video17.SetActive(false);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero15, "Número 15", buttonStyle))
             {
                 model_numero10.SetActive(false); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(false);
                  model_video13.SetActive(false);
                  model_video14.SetActive(false);
                  model_video15.SetActive(true);
                  model_video16.SetActive(false);
                  model_video17.SetActive(false);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero16, "Número 16", buttonStyle))
             {
                 model_numero10.SetActive(false); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(false);
                  model_video13.SetActive(false);
                  model_video14.SetActive(false);
                  model_video15.SetActive(false);
                  model_video16.SetActive(true);
                  model_video17.SetActive(false);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
            
            else if(GUI.Button(mButtonNumero17, "Número 17", buttonStyle))
             {
                  model_numero10.SetActive(false); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(false);
                  model_video13.SetActive(false);
                  model_video14.SetActive(false);
                  model_video15.SetActive(false);
                  model_video16.SetActive(false);
                  model_video17.SetActive(true);
                  model_video18.SetActive(false);
                  model_video19.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero18, "Número 18", buttonStyle))
             {
                 
                  model_numero10.SetActive(false); 
                  model_video11.SetActive(false);
                  model_video12.SetActive(false);
                  model_video13.SetActive(false);
                  model_video14.SetActive(false);
                  model_video15.SetActive(false);
                  model_video16.SetActive(false);
                  model_video17.SetActive(false);
                  model_video18.SetActive(true);
                  model_video19.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero19, "Número 19", buttonStyle))
             {
                model_numero10.SetActive(false); 
                model_video11.SetActive(false);
                model_video12.SetActive(false);
                model_video13.SetActive(false);
                model_video14.SetActive(false);
                model_video15.SetActive(false);
                model_video16.SetActive(false);
                model_video17.SetActive(false);
                model_video18.SetActive(false);
                // Even this last button is reached only after the nine earlier GUI.Button calls
                // have each returned false in the same pass.
                model_video19.SetActive(true);
             }
         }
     }
}

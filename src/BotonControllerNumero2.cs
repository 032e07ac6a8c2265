/*
 * Shows eight buttons in one column over the camera view while the Vuforia target this component
 * sits on is detected or tracked, and makes exactly one of eight child objects visible for each
 * click. Start builds the rectangles, registers for tracking events, finds the eight children by
 * name and hides them. OnTrackableStateChanged sets mShowGUIButton, and OnGUI draws the label and
 * buttons only while that flag is true; a click activates one child and deactivates the other
 * seven.
 */
using UnityEngine;
using Vuforia;
public class BotonControllerNumero2 : MonoBehaviour, ITrackableEventHandler
{
    //SE REGISRTRA EL OBJETO Y SE ENLAZA CON EL COMPONENTE OBJETIVO DEL VUFORIA
    private GameObject model_numero20,model_video30,model_video40,model_video50,model_video60,model_video70,model_video80,model_video90 ;
     /// <summary>
     /// Null when no TrackableBehaviour is on this GameObject; registration is then skipped and the
     /// buttons never show.
     /// </summary>
     private TrackableBehaviour mTrackableBehaviour;
     /// <summary>
     /// Written by the tracking callback and read by OnGUI; it starts false, so no GUI is drawn
     /// until the target is first detected or tracked.
     /// </summary>
     private bool mShowGUIButton;

     /// <summary>
     /// Read Screen.width once, in Start; a later change in orientation leaves the label where
     /// it started.
     /// </summary>
     private Rect mLabel; // The position of the label
     /// <summary>
     /// The buttons share x = 10 and width 120 and step by 50 from y = 30; with a height of 40 that
     /// leaves 10 pixels between them, and the eighth ends at y = 420.
     /// </summary>
     private Rect mButtonNumero20; // The position of the button
     private Rect mButtonNumero30; // The position of the button
     private Rect mButtonNumero40; // The position of the button
     private Rect mButtonNumero50; // The position of the button
     private Rect mButtonNumero60; // The position of the button
     private Rect mButtonNumero70; // The position of the button
     private Rect mButtonNumero80; // The position of the button
     private Rect mButtonNumero90; // The position of the button

    //ASIGNA EL OBJETO AL EVENTO PARA INICIARLO
     void Start()
     {
        mLabel = new Rect(Screen.width / 2 -150, 30, 300, 30);
        // Screen.width - (Screen.width - 10) is 10 for any width, which fixes every button 10
        // pixels from the left edge.
        mButtonNumero20 = new Rect(Screen.width - (Screen.width -10), 30, 120, 40);
        mButtonNumero30 = new Rect(Screen.width - (Screen.width -10), 80, 120, 40);
        mButtonNumero40 = new Rect(Screen.width - (Screen.width -10), 130, 120, 40);
        mButtonNumero50 = new Rect(Screen.width - (Screen.width -10), 180, 120, 40);
        mButtonNumero60 = new Rect(Screen.width - (Screen.width -10), 230, 120, 40);
        mButtonNumero70 = new Rect(Screen.width - (Screen.width -10), 280, 120, 40);
        mButtonNumero80 = new Rect(Screen.width - (Screen.width -10), 330, 120, 40);
        mButtonNumero90 = new Rect(Screen.width - (Screen.width -10), 380, 120, 40);
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();

        if (mTrackableBehaviour)
        {
            // Without this call Vuforia never reports status changes here, and OnGUI never draws.
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        // Each name must match a direct child exactly; otherwise Transform.Find returns null, the
        // .gameObject access throws, and Start ends before the children are hidden.
        model_numero20 = transform.Find("numero20").gameObject;
        model_video30 = transform.Find("numero30").gameObject;
        model_video40 = transform.Find("numero40").gameObject;
        model_video50 = transform.Find("numero50").gameObject;
        model_video60 = transform.Find("numero60").gameObject;
        model_video70 = transform.Find("numero70").gameObject;
        model_video80 = transform.Find("numero80").gameObject;
        model_video90 = transform.Find("numero90").gameObject;

         // Starting with all eight hidden means no model shows until a button is pressed.
         model_numero20.SetActive(false); 
         model_video30.SetActive(false);
         model_video40.SetActive(false);
         model_video50.SetActive(false);
         model_video60.SetActive(false);
         model_video70.SetActive(false);
         model_video80.SetActive(false);
         model_video90.SetActive(false);
     }

     /// <summary>
     /// Empty; nothing here runs per frame.
     /// </summary>
     void Update()
     {
        
     }

     /// <summary>
     /// previousStatus is ignored; only the new status decides visibility.
     /// </summary>
     public void OnTrackableStateChanged(
                                     TrackableBehaviour.Status previousStatus,
                                     TrackableBehaviour.Status newStatus)
     {
         if (newStatus == TrackableBehaviour.Status.DETECTED ||
             newStatus == TrackableBehaviour.Status.TRACKED)
         {
             mShowGUIButton = true;
         } else {
             // Any status other than DETECTED or TRACKED hides the GUI, but it does not deactivate
             // the model chosen earlier.
             mShowGUIButton = false;
         }
     }
     void OnGUI()
     {
         if (mShowGUIButton) // Show the label and the buttons only when the target is being tracked by the camera
         {
             // Set the text style
             GUIStyle labelStyleBlue = new GUIStyle(GUI.skin.button);
             // The style is copied anew from GUI.skin.button on every OnGUI call, so the label
             // looks like a button and the shared skin keeps its own font size.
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
             // The parsed colour reaches rgb_blue through out, with the return value ignored, and
             // tints the buttons drawn after this line.
             ColorUtility.TryParseHtmlString("#9999FF", out rgb_blue);
             GUI.backgroundColor=rgb_blue;
            
             
            
             if (GUI.Button(mButtonNumero20, "Número 20", buttonStyle))
             {
                // Writes a console line on each click of this button only; the other branches log
                // nothing.
                Debug.Log("ENTRO NUMERO 20");
                 // GUI.Button reports true only for the event that completes a click on it; the
                 // else-if chain then skips the later buttons for that event, so at most one
                 // branch runs, and each branch sets all eight children so that only the chosen
                 // one stays active.
                 model_numero20.SetActive(true); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
             else if(GUI.Button(mButtonNumero30, "Número 30", buttonStyle))
             {
                 model_numero20.SetActive(false); 
                  model_video30.SetActive(true);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
             else if(GUI.Button(mButtonNumero40, "Número 40 ", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(true);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero50, "Número 50", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(true);
                  model_video60.SetActive(false);
                   model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero60, "Número 60", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(true);
                   model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero70, "Número 70", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                  model_video70.SetActive(true);
                  model_video80.SetActive(false);
                  model_video90.SetActive(false);
             }
              else if(GUI.Button(mButtonNumero80, "Número 80", buttonStyle))
             {
                model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                  model_video60.SetActive(false);
                   model_video70.SetActive(false);
                  model_video80.SetActive(true);
                  model_video90.SetActive(false);
             }
            
            else if(GUI.Button(mButtonNumero90, "Número 90", buttonStyle))
             {
                  model_numero20.SetActive(false); 
                  model_video30.SetActive(false);
                  model_video40.SetActive(false);
                  model_video50.SetActive(false);
                   model_video60.SetActive(false);
                  model_video70.SetActive(false);
                  model_video80.SetActive(false);
                  // This branch runs only after the seven earlier GUI.Button calls in the same
                  // pass have returned false.
                  model_video90.SetActive(true);
             }
         }
     }
}

using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class Menu_Canvas_Interface : MonoBehaviour  {


    [Header("Scroll Bar for the Level Menu ")]
    public ScrollRect sr_level_Menu_Scroll_Rect;
    public Scrollbar sr_level_Menu_Scroll_Bar;
    /// <summary>
    /// Normalized 0 to 1 position, recomputed by Refresh_Menu_Scroll_Position.
    /// </summary>
    public float flt_Hor_ScrollBar_Current_Pos;
    /// <summary>
    /// Upper bound the horizontal scroll may reach. It is enforced in Update.
    /// </summary>
    public float flt_Hor_ScrollBar_Limit_Pos;
    public HorizontalScrollSnap HZ;
    public Canvas CA;


    [Header("Array of the Menu Level Buttons")]
    public Button[] Menu_Level_Button_Array;
    private int int_Menu_Level_Button_Array_Size;

    // Use this for initialization
    void Awake () {

        // Set in Awake so the snap component starts on the first screen before any Start runs.
        HZ.StartingScreen=0;
    }
	
	// Use this for initialization
	void Start () {

        // The length is cached in Start, so buttons added to the array after Start are not looped
        // over.
        int_Menu_Level_Button_Array_Size = Menu_Level_Button_Array.Length;

    }

    // Update is called once per frame
    void Update () {

            //If bar is past a certain position, set it back to the valid position
            //This prevents the user from accessing Levels that are not achieved
            if (sr_level_Menu_Scroll_Rect.horizontalNormalizedPosition >= flt_Hor_ScrollBar_Limit_Pos)
            {

                //Force the Canvas to take effect before updating
                Canvas.ForceUpdateCanvases();
                // Clamping every frame, rather than only on refresh, stops dragging or snapping
                // past the reached levels. The check is "at or above", so a position equal to the
                // limit is written again each frame.
                sr_level_Menu_Scroll_Rect.horizontalNormalizedPosition = flt_Hor_ScrollBar_Limit_Pos;
                //Force the Canvas to take effect after updating
                Canvas.ForceUpdateCanvases();
            }
    }

    /// <summary>
    /// Has no body, so calling it changes nothing.
    /// </summary>
    public void Refresh_Purchase_Screen()
    {

    }

    /// <summary>
    /// Refresh_Menu_Button_Status
    /// Based on the Configure_Start_Menu already refreshed values, this routine
    /// will refresh the menu buttons with latest information.
    /// </summary>
    public void Refresh_Menu_Button_Status()
    {
        // The level comes from Configure_Start_Menu on the same GameObject, so that component must
        // already hold refreshed values before this runs.
        int int_Current_Level = GetComponent<Configure_Start_Menu>().int_Level_Achieved;


            

        // Index 0 is never touched here, so the first button keeps whatever state the scene gives
        // it. Buttons with index at or above the achieved level are disabled, so with level 5
        // reached, indices 1 to 4 are enabled and 5 onward disabled.
        for (int int_Loop = 1; int_Loop < int_Menu_Level_Button_Array_Size; int_Loop++)
        {

            if (int_Loop >= int_Current_Level)
            {
                //Disable the values of the Button
                Menu_Level_Button_Array[int_Loop].GetComponent<Button_Rotater>().Disable_Level_Button();
            }
            else
            {
                Menu_Level_Button_Array[int_Loop].GetComponent<Button_Rotater>().Enable_Level_Button();
            }

        }

        //This manal deals with the FW Button Sometimes it is enabled and sometimes it is not
        if (GetComponent<Configure_Start_Menu>().bol_Enable_Final_FW_Screen == true)
        {
            //Enable the text inside the last Level button
            Menu_Level_Button_Array[50].GetComponent<Button_Rotater>().txt_Centre_Button_Text_Mesh_Pro.color = new Color(1f, 1f, 1f, 1f);
            //Enable the FW Button
            Menu_Level_Button_Array[50].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            //Load Button
            Menu_Level_Button_Array[50].GetComponent<Button>().enabled = true;
            //Enable the FW Glow
            Menu_Level_Button_Array[50].GetComponent<Button_Rotater>().Enable_Level_Button();
        }
        else
        {

            //Disable the text inside the last Level button
            Menu_Level_Button_Array[50].GetComponent<Button_Rotater>().txt_Centre_Button_Text_Mesh_Pro.color = new Color(1f, 1f, 1f, 0f);
            //Disable the FW Button
            Menu_Level_Button_Array[50].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            //Disable the Button
            Menu_Level_Button_Array[50].enabled = false;
            //Disable the Button component
            Menu_Level_Button_Array[50].GetComponent<Button>().enabled = false;
        }


        // Runs last so the scroll limit and position match the level just used for the buttons.
        Refresh_Menu_Scroll_Position();
    }

    /// <summary>
    /// Refresh_Menu_Scroll_Bar
    /// This routine will refresh the scroll value so that the user does not have access to levels that are above the current value
    /// </summary>
    public void Refresh_Menu_Scroll_Position()
    {
        //Option Zero start at the beginning
        int int_Current_Level = GetComponent<Configure_Start_Menu>().int_Level_Achieved;

        //Option One
        if (int_Current_Level <= 7)
        {
            // Levels are grouped in bands of seven, and each band raises the limit to a fixed
            // normalized position. Levels 1 to 7 allow scrolling only up to 0.067.
            flt_Hor_ScrollBar_Limit_Pos = 0.067f;
            // Each level is one fiftieth of the scroll range, offset by one so level 1 sits at 0.
            // Level 8 gives (8 - 1) / 50 = 0.14.
            flt_Hor_ScrollBar_Current_Pos = ((int_Current_Level - 1f) / (50f)) * (1f);
        }

        //Option Two
        else if ((int_Current_Level > 7) && (int_Current_Level <= 14))
        {
            flt_Hor_ScrollBar_Limit_Pos = 0.21f;
            flt_Hor_ScrollBar_Current_Pos = ((int_Current_Level - 1f) / (50f)) * (1f);
        }
        //Option three 
        else if ((int_Current_Level > 14) && (int_Current_Level <= 21))
        {
            flt_Hor_ScrollBar_Limit_Pos = 0.353f;
            flt_Hor_ScrollBar_Current_Pos = ((int_Current_Level - 1f) / (50f)) * (1f);
        }

        //Option four 
        else if ((int_Current_Level > 21) && (int_Current_Level <= 28))
        {
            flt_Hor_ScrollBar_Limit_Pos = 0.49f;
            flt_Hor_ScrollBar_Current_Pos = ((int_Current_Level - 1f) / (50f)) * (1f);
        }

        //Option five
        else if ((int_Current_Level > 28) && (int_Current_Level <= 35))
        {
            flt_Hor_ScrollBar_Limit_Pos = 0.633f;
            flt_Hor_ScrollBar_Current_Pos = ((int_Current_Level - 1f) / (50f)) * (1f);
        }

        //Option six
        else if ((int_Current_Level > 35) && (int_Current_Level <= 42))
        {
            flt_Hor_ScrollBar_Limit_Pos = 0.776f;
            flt_Hor_ScrollBar_Current_Pos = ((int_Current_Level - 1f) / (50f)) * (1f);
        }

        //Option seven
        else
        {
            // Above level 42 the whole range is open. This branch also catches any level value the
            // earlier bands miss.
            flt_Hor_ScrollBar_Limit_Pos = 1f;
            flt_Hor_ScrollBar_Current_Pos = ((int_Current_Level - 1f) / (50f)) * (1f);
        }


        //Force the Canvas to take effect before updating
        Canvas.ForceUpdateCanvases();
        // Setting the position directly does not consult the limit, so a current position past the
        // limit is pulled back by Update on the next frame.
        sr_level_Menu_Scroll_Rect.horizontalNormalizedPosition = flt_Hor_ScrollBar_Current_Pos;
        //Force the Canvas to take effect after updating
        Canvas.ForceUpdateCanvases();

    }


	/// <summary>
	/// URL_Link_1
	/// This rotuine will launch a credits URL.
	/// </summary>
	public void URL_Link_1 ()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        // Each link plays the level click sound first, and that sound is skipped when volume is
        // disabled. The URL opens either way.
        Application.OpenURL("https://www.vecteezy.com");
    }

    public void URL_Link_2()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("https://freesound.org");
    }

    public void URL_Link_3()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("https://freesound.org/people/sound_contributor_a/sounds/369528/");
    }
    public void URL_Link_4()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("https://freesound.org/people/sound_contributor_b/");
    }

    public void URL_Link_5()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("http://sound-library.example/freesounden.html");
    }

    public void URL_Link_6()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("http://simpleicon.com/");
    }

    public void URL_Link_7()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("https://www.1001fonts.com/");
    }

    public void URL_Link_8()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("https://www.1001fonts.com/users/font_designer_a/");
    }

    public void URL_Link_9()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
        Application.OpenURL("https://www.1001fonts.com/users/font_designer_b/");
    }

    public void URL_Link_10()
    {
        //Enable the relevent Audio Clip
        GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
    }
}

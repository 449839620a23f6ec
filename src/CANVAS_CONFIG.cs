/*
 * Runs a settings panel of three speed values and three left-slot counters, each shown in a UI
 * Text. Start writes the defaults, hides Canvas_Config and calls Toggle_LB_Name_Val, which flips
 * bol_Toggle_Left_Bullets from false to true, so the panel opens in ITEM LEFT mode. The mode
 * decides which of two sets of three ints the three labels show and which set the up/down buttons
 * change. Reset_Config restores the defaults and redraws in the current mode without flipping it.
 * Speeds step by 0.01 and counters by 1, each held between fixed bounds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class CANVAS_CONFIG : MonoBehaviour
{
    /// <summary>
    /// Root object of the panel; Config_Open and Config_Back only switch it on and off.
    /// </summary>
    public GameObject Canvas_Config;
    public UnityEngine.UI.Text
    txt_Sp_Max;
    /// <summary>
    /// Stepped by Text_Speed_Up_Max and Text_Speed_Dn_Max within 0 to 1.
    /// </summary>
    public float
    flt_Sp_Max;
    public UnityEngine.UI.Text
    txt_Sp_Min;
    public float
    flt_Sp_Min;
    public UnityEngine.UI.Text
    txt_Sp_Base;
    /// <summary>
    /// The base speed may rise to 5, while min and max stop at 1.
    /// </summary>
    public float
    flt_Sp_Base;



    //Toggle Left / Right Bullets
    //
    public bool
        bol_Toggle_Left_Bullets;

    /// <summary>
    /// Shows which set is in view: ITEM LEFT or BULLETS.
    /// </summary>
    public UnityEngine.UI.Text
        txt_Toggle_Left_Bullets;

    //Bullets 1
    //
    public UnityEngine.UI.Text
        txt_B_Left_1;

    //Bullets 2
    //
    public UnityEngine.UI.Text
        txt_B_Left_2;

    //Bullets 3
    //
    public UnityEngine.UI.Text
        txt_B_Left_3;
    //
    //Int
    public int
        int_Extra_Throw_Object_Selected_Left_1;

    /// <summary>
    /// The three item values are shown in ITEM LEFT mode; each stays within 0 to 10.
    /// </summary>
    public int
        int_Extra_Throw_Object_Selected_Left_2;

    public int
        int_Extra_Throw_Object_Selected_Left_3;

    /// <summary>
    /// The three bullet values are shown in BULLETS mode; each stays within 0 to 10.
    /// </summary>
    public int
        int_Extra_Bullets_1;

    public int
        int_Extra_Bullets_2;

    public int
        int_Extra_Bullets_3;



    // Start is called before the first frame update
    void Start()
    {
            // These defaults match those in Reset_Config, so a change to one needs the same change
            // in the other.
            flt_Sp_Base = 0.25f;
            flt_Sp_Max = 0.28f;
            flt_Sp_Min = 0.2f;

            txt_Sp_Base.text = flt_Sp_Base.ToString();
            txt_Sp_Max.text = flt_Sp_Max.ToString();
            txt_Sp_Min.text = flt_Sp_Min.ToString();

            int_Extra_Throw_Object_Selected_Left_1 = 1;
            int_Extra_Throw_Object_Selected_Left_2 = 2;
            int_Extra_Throw_Object_Selected_Left_3 = 3;
            int_Extra_Bullets_1 = 3;
            int_Extra_Bullets_2 = 4;
            int_Extra_Bullets_3 = 5;

        // The panel starts hidden; Config_Open shows it.
        Canvas_Config.SetActive( false );

        // Set to false just before the toggle so that it ends true, showing the item values 1, 2,
        // 3 in green.
        bol_Toggle_Left_Bullets = false;

        Toggle_LB_Name_Val();
    }


    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Puts all three speeds and six counters back to the values Start sets.
    /// </summary>
    public void Reset_Config()
    {
        flt_Sp_Base = 0.25f;
        flt_Sp_Max = 0.28f;
        flt_Sp_Min = 0.2f;

        txt_Sp_Base.text = flt_Sp_Base.ToString();
        txt_Sp_Max.text = flt_Sp_Max.ToString();
        txt_Sp_Min.text = flt_Sp_Min.ToString();

        int_Extra_Throw_Object_Selected_Left_1 = 1;
        int_Extra_Throw_Object_Selected_Left_2 = 2;
        int_Extra_Throw_Object_Selected_Left_3 = 3;
        int_Extra_Bullets_1 = 3;
        int_Extra_Bullets_2 = 4;
        int_Extra_Bullets_3 = 5;

        // Draws the labels for the mode already chosen, unlike Toggle_LB_Name_Val, which flips the
        // mode first; both branches mirror that method.
        if ( bol_Toggle_Left_Bullets == true )
        {
            txt_Toggle_Left_Bullets.text = "ITEM LEFT";

            txt_B_Left_1.text = int_Extra_Throw_Object_Selected_Left_1.ToString();
            txt_B_Left_2.text = int_Extra_Throw_Object_Selected_Left_2.ToString();
            txt_B_Left_3.text = int_Extra_Throw_Object_Selected_Left_3.ToString();

            // Item values are drawn in opaque green, bullet values in opaque red.
            txt_B_Left_1.color = new Color(0f, 1f, 0f, 1f);
            txt_B_Left_2.color = new Color(0f, 1f, 0f, 1f);
            txt_B_Left_3.color = new Color(0f, 1f, 0f, 1f);
        }
        else
        {
            txt_Toggle_Left_Bullets.text = "BULLETS";

            txt_B_Left_1.text = int_Extra_Bullets_1.ToString();
            txt_B_Left_2.text = int_Extra_Bullets_2.ToString();
            txt_B_Left_3.text = int_Extra_Bullets_3.ToString();

            txt_B_Left_1.color = new Color(1f, 0f, 0f, 1f);
            txt_B_Left_2.color = new Color(1f, 0f, 0f, 1f);
            txt_B_Left_3.color = new Color(1f, 0f, 0f, 1f);
        }
    }

    public void Config_Open()
    {
        Canvas_Config.SetActive( true );
    }

    //Back To Start
    public void Config_Back()
    {
        Canvas_Config.SetActive( false );
    }

    //
    //
    //     *** S P E E D  **** 
    //
    //
    public void Text_Speed_Up()
    {
        // Example: 0.25 becomes 0.26 and the label shows the new value.
        flt_Sp_Base += 0.01f;

        // Past 5 the step is undone, and the label, which already shows the last value, is left as
        // it is.
        if (flt_Sp_Base > 5f)
        {
            flt_Sp_Base -= 0.01f;
        }
        else
        { 
            txt_Sp_Base.text = flt_Sp_Base.ToString();
        }
    }

    public void Text_Speed_Dn()
    {
        flt_Sp_Base -= 0.01f;

        // Below 0 the value is set to 0 and the label is left unchanged.
        if ( flt_Sp_Base < 0f )
        {
            flt_Sp_Base = 0f;
        }
        else
        { 
            txt_Sp_Base.text = flt_Sp_Base.ToString();
        }
    }

    public void Text_Speed_Up_Min()
    {
        flt_Sp_Min += 0.01f;

        // The three speeds are clamped separately; no check relates min, max and base.
        if ( flt_Sp_Min > 1f )
        {
            flt_Sp_Min -= 0.01f;
        }
        else
        { 
            txt_Sp_Min.text = flt_Sp_Min.ToString();
        }
    }

    public void Text_Speed_Dn_Min()
    {
        flt_Sp_Min -= 0.01f;

        if (flt_Sp_Min < 0f)
        {
            flt_Sp_Min = 0f;
        }
        else
        {
            txt_Sp_Min.text = flt_Sp_Min.ToString();
        }
    }

    public void Text_Speed_Up_Max()
    {
        flt_Sp_Max += 0.01f;

        if ( flt_Sp_Max > 1f )
        {
            flt_Sp_Max -= 0.01f;
        }
        else
        { 
            txt_Sp_Max.text = flt_Sp_Max.ToString();
        }
    }

    public void Text_Speed_Dn_Max()
    {
        flt_Sp_Max -= 0.01f;

        if (flt_Sp_Max < 0f)
        {
            flt_Sp_Max = 0f;
        }
        else
        { 
            txt_Sp_Max.text = flt_Sp_Max.ToString();
        }
    }

    //
    //
    //         *** T O G G L E   ***  L E F T  ***  B U L L E T S ***
    //
    //
    public void Toggle_LB_Name_Val()
    {

        // Flips the mode and redraws all three labels from the set for the new mode; Start relies
        // on this to set the first mode.
        if ( bol_Toggle_Left_Bullets != true )
        {
            txt_Toggle_Left_Bullets.text = "ITEM LEFT";
            bol_Toggle_Left_Bullets = true;

            txt_B_Left_1.text = int_Extra_Throw_Object_Selected_Left_1.ToString();
            txt_B_Left_2.text = int_Extra_Throw_Object_Selected_Left_2.ToString();
            txt_B_Left_3.text = int_Extra_Throw_Object_Selected_Left_3.ToString();

            txt_B_Left_1.color = new Color(0f, 1f, 0f, 1f);
            txt_B_Left_2.color = new Color(0f, 1f, 0f, 1f);
            txt_B_Left_3.color = new Color(0f, 1f, 0f, 1f);
        }
        else
        {
            txt_Toggle_Left_Bullets.text = "BULLETS";
            bol_Toggle_Left_Bullets = false;

            txt_B_Left_1.text = int_Extra_Bullets_1.ToString();
            txt_B_Left_2.text = int_Extra_Bullets_2.ToString();
            txt_B_Left_3.text = int_Extra_Bullets_3.ToString();

            txt_B_Left_1.color = new Color(1f, 0f, 0f, 1f);
            txt_B_Left_2.color = new Color(1f, 0f, 0f, 1f);
            txt_B_Left_3.color = new Color(1f, 0f, 0f, 1f);
        }
    }


    //
    //
    //         *** L E F T      B U L L E T      1 ***
    //
    //
    public void Text_LB_1_Up()
    {
        // Changes only the value for the mode in view, so the hidden set keeps its value until the
        // mode flips back.
        if ( bol_Toggle_Left_Bullets == true )
        {
            int_Extra_Throw_Object_Selected_Left_1 ++;

            // Clamped at 10: from 10 a press gives 11, which is set back to 10, and the label
            // already reading 10 is not rewritten.
            if ( int_Extra_Throw_Object_Selected_Left_1 > 10 )
            {
                int_Extra_Throw_Object_Selected_Left_1 = 10;
            }
            else
            { 
                txt_B_Left_1.text = int_Extra_Throw_Object_Selected_Left_1.ToString();
            }
        }
        else
        {
            int_Extra_Bullets_1 ++;

            if ( int_Extra_Bullets_1 > 10 )
            {
                int_Extra_Bullets_1 = 10;
            }
            else
            {
                txt_B_Left_1.text = int_Extra_Bullets_1.ToString();
            }
        }
    }

    public void Text_LB_1_Dn()
    {
        if ( bol_Toggle_Left_Bullets == true )
        {
            int_Extra_Throw_Object_Selected_Left_1 --;

            // Clamped at 0 the same way, so a press at 0 leaves 0.
            if ( int_Extra_Throw_Object_Selected_Left_1 < 0 )
            {
                int_Extra_Throw_Object_Selected_Left_1 = 0;
            }
            else
            { 
                txt_B_Left_1.text = int_Extra_Throw_Object_Selected_Left_1.ToString();
            }
        }
        else
        {
            int_Extra_Bullets_1 --;

            if ( int_Extra_Bullets_1 < 0 )
            {
                int_Extra_Bullets_1 = 0;
            }
            else
            {
                txt_B_Left_1.text = int_Extra_Bullets_1.ToString();
            }
        }
    }


    //
    //
    //         *** L E F T      B U L L E T      2 ***
    //
    //
    public void Text_LB_2_Up()
    {
        // Works as Text_LB_1_Up does, for the second slot and txt_B_Left_2.
        if ( bol_Toggle_Left_Bullets == true )
        {
            int_Extra_Throw_Object_Selected_Left_2 ++;

            if ( int_Extra_Throw_Object_Selected_Left_2 > 10 )
            {
                int_Extra_Throw_Object_Selected_Left_2 = 10;
            }
            else
            { 
                txt_B_Left_2.text = int_Extra_Throw_Object_Selected_Left_2.ToString();
            }
        }
        else
        {
            int_Extra_Bullets_2 ++;

            if ( int_Extra_Bullets_2 > 10 )
            {
                int_Extra_Bullets_2 = 10;
            }
            else
            { 
                txt_B_Left_2.text = int_Extra_Bullets_2.ToString();
            }
        }
    }

    /// <summary>
    /// Works as Text_LB_1_Dn does, for the second slot.
    /// </summary>
    public void Text_LB_2_Dn()
    {
        if ( bol_Toggle_Left_Bullets == true )
        {
            int_Extra_Throw_Object_Selected_Left_2 --;

            if ( int_Extra_Throw_Object_Selected_Left_2 < 0 )
            {
                int_Extra_Throw_Object_Selected_Left_2 = 0;
            }
            else
            { 
                txt_B_Left_2.text = int_Extra_Throw_Object_Selected_Left_2.ToString();
            }
        }
        else
        {
            int_Extra_Bullets_2 --;

            if ( int_Extra_Bullets_2 < 0 )
            {
                int_Extra_Bullets_2 = 0;
            }
            else
            { 
                txt_B_Left_2.text = int_Extra_Bullets_2.ToString();
            }
        }
    }


    //
    //
    //         *** L E F T      B U L L E T      3 ***
    //
    //
    public void Text_LB_3_Up()
    {
        // Works as Text_LB_1_Up does, for the third slot and txt_B_Left_3.
        if ( bol_Toggle_Left_Bullets == true )
        {
            int_Extra_Throw_Object_Selected_Left_3 ++;

            if ( int_Extra_Throw_Object_Selected_Left_3 > 10 )
            {
                int_Extra_Throw_Object_Selected_Left_3 = 10;
            }
            else
            { 
                txt_B_Left_3.text = int_Extra_Throw_Object_Selected_Left_3.ToString();
            }
        }
        else
        {
            int_Extra_Bullets_3 ++;

            if ( int_Extra_Bullets_3 > 10 )
            {
                int_Extra_Bullets_3 = 10;
            }
            else
            { 
                txt_B_Left_3.text = int_Extra_Bullets_3.ToString();
            }
        }
    }

    /// <summary>
    /// Works as Text_LB_1_Dn does, for the third slot.
    /// </summary>
    public void Text_LB_3_Dn()
    {
        if ( bol_Toggle_Left_Bullets == true )
        {
            int_Extra_Throw_Object_Selected_Left_3 --;

            if ( int_Extra_Throw_Object_Selected_Left_3 < 0 )
            {
                int_Extra_Throw_Object_Selected_Left_3 = 0;
            }
            else
            { 
                txt_B_Left_3.text = int_Extra_Throw_Object_Selected_Left_3.ToString();
            }
        }
        else
        {
            int_Extra_Bullets_3 --;

            if ( int_Extra_Bullets_3 < 0 )
            {
                int_Extra_Bullets_3 = 0;
            }
            else
            { 
                txt_B_Left_3.text = int_Extra_Bullets_3.ToString();
            }
        }
    }

}

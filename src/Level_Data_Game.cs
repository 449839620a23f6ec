/*
 * Level data asset with the same fields as GameLevel under another type, made from the Create
 * menu, holding the image, start-screen colours, sprites, angle, bullets and times.
 */
using UnityEngine;

[CreateAssetMenu]
public class Level_Data_Game : ScriptableObject
{

    public 
        Sprite spt_Game_Image;

    public 
        Color   col_Start_Level_UI_Back_Ground,
                col_Start_Level_READY_SET_GO,
                col_Start_Level_Start_Level_X,
                col_Start_Level_UI_Text;


    public 
        Sprite[]    
                ary_Game_Level_Throw_Object_Sprite,
                ary_Game_Level_Special_Throw_Object_Sprite;

    /// <summary>
    /// Private with no SerializeField, so it is not stored in the asset or shown in the Inspector.
    /// </summary>
    int
        int_Game_Level_Array_Size;

    public
        float
                flt_Game_Image_Y_Angle;

    public
        int int_Bullets,
            int_Time_Left,
            int_Time_Left_Set_To_Red;


}

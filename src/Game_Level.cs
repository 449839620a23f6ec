/*
 * Runs one level of a tap-to-shoot game. Start resets the UI and any leftover tagged objects, and
 * turns the current level into a throw-object count along a tangent curve. It also randomly picks
 * one to three target sprites with hit quotas and works out the bullet count. Once the
 * three-second ready sequence sets bol_Start_Game, Update keeps the screen stocked with throw
 * objects and turns clicks into shots. Every clicked object goes through
 * Test_Is_Throw_Object_Collected_Item, which changes quotas, bullets, lives or timed freeze and
 * slow effects. Each frame Update_Test_If_Game_Finished checks win and loss rules in a fixed
 * priority and records an end code, and Update_Start_Game_Finished then stops play once, builds
 * the end text, advances the level on a win and starts the fail or complete sequence.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine.PostProcessing;
using System;

/// <summary>
/// Reads Configure_Start_Menu, Game_Controller, Sound_Manager and AD_Manager from go_Game_Manager,
/// and Canvas_Game_Level_UI_Container from go_Game_Level_Canvas. Those objects must carry these
/// components before Start runs, or the GetComponent calls below return null.
/// </summary>
public class Game_Level : MonoBehaviour {

    /// <summary>
    /// A click whose world x lies right of this value, or left of
    /// flt_Shoot_Game_Level_X_Boundary_Left, is ignored before any bullet is spent.
    /// </summary>
    public float                            flt_Shoot_Game_Level_X_Boundary_Right;
    public float                            flt_Shoot_Game_Level_X_Boundary_Left;
    //
    public GameObject                       go_Game_Manager;
    //
    public Button                           Back_Button_Game_Level;
    /// <summary>
    /// Together with the Y value, marks a lower-left world area (x below this and y below the Y
    /// value) where clicks are ignored, so pressing the back button never fires a shot.
    /// </summary>
    public float                            flt_Back_Button_Game_Level_X_Boundary;
    public float                            flt_Back_Button_Game_Level_Y_Boundary;
    //
    public GameObject                       go_Game_Level_Canvas;
    /// <summary>
    /// Shown only during the three-second ready sequence; Start disables both the image and its
    /// Animator until Start_Game_Ready_Set_Go turns them on.
    /// </summary>
    public Image                            img_Ready_Set_Go;
    //
    public GameObject                       go_Game_Level_Start_Canvas;
    /// <summary>
    /// Start sets this to "START LEVEL " plus the current level padded to three digits, e.g. level
    /// 7 shows "START LEVEL 007".
    /// </summary>
    public TextMeshProUGUI                  txt_MeshPro_Game_Level_Start_Text;
    //
    public bool                             bol_Start_Game_Level_Finish_Canvas;
    /// <summary>
    /// Activated at the end of the level; on the fail path its canvas sorting order is raised to 1
    /// so it draws above the game canvas at 0.
    /// </summary>
    public GameObject                       go_Game_Level_Finish_Canvas;
    public GameObject                       spr_Game_Level_Finished_Complete;
    /// <summary>
    /// Update_Start_Game_Finished forces this image's rotation to (0, 90, 0) on every frame of
    /// play, and the end sequences enable it.
    /// </summary>
    public Image                            img_Image_Game_Level_Finish_Scroll;
    /// <summary>
    /// Shows the item that ended the level: the first special sprite (condition 6) near the bottom,
    /// or the target sprite whose allowance fell below its quota (conditions 1 to 3).
    /// </summary>
    public Image                            img_Image_Item_Game_End_Completed;
    /// <summary>
    /// Stays disabled until flt_Stop_Finish_Button_Complete_Level_Time seconds after either end
    /// sequence starts.
    /// </summary>
    public Button                           btn_UI_Canvas_Level_End;
    //
    public float                            flt_Stop_Finish_Button_Complete_Level_Time;
    /// <summary>
    /// Seconds to wait after a win before the celebration sound plays and the confetti prefab
    /// spawns.
    /// </summary>
    public float                            flt_Start_Confetti_Time;
    public GameObject                       PreFab_Confetti_PE;
    //
    public GameObject                       go_Game_Level_Pause_Canvas;
    public Button                           btn_Level_Pause_Button_Yes;
    public Button                           btn_Level_Pause_Button_No;
    /// <summary>
    /// While true, clicks and touches are ignored, so no bullet is spent and no raycast is made
    /// under the pause canvas.
    /// </summary>
    public bool                             bol_Is_Level_Pause_Canvas_Activated;
    //
    public TextMeshProUGUI                  txt_Mesh_Pro_End_Text_Header;
    public TextMeshProUGUI                  txt_MeshPro_End_Text_Completed;
    //
    const string                            End_TEXT_HEADER_COMPLETED =     "CONGRATULATIONS!\n\n<size=80>LEVEL ";
    /// <summary>
    /// Fixed part of the failure header; the reason chosen from int_End_Game_Condition is appended
    /// after two line breaks.
    /// </summary>
    const string                            End_TEXT_HEADER_NOT_COMPLETED = "BAD LUCK!\n<size=80>TRY LEVEL AGAIN";
    //
    public GameObject                       go_Main_Camera;
    /// <summary>
    /// Played from its start in the fail sequence. The loop there copies flt_Saturation_Speed and
    /// flt_Focal_Speed into the profile on every frame.
    /// </summary>
    public Animator                         ani_Saturation_Post_Process_Animator;
    /// <summary>
    /// Written into the colour grading saturation on each frame of the fail loop, and that loop
    /// keeps running while this value stays above zero.
    /// </summary>
    public float                            flt_Saturation_Speed;
    public float                            flt_Focal_Speed;
    /// <summary>
    /// Used as the alpha of the back button image on every frame of the fail loop.
    /// </summary>
    public float                            flt_Game_UI_Items_Disappear_Speed;
    /// <summary>
    /// Post-processing profile from the main camera, cached in Start together with copies of its
    /// colour grading and depth of field settings.
    /// </summary>
    PostProcessingProfile                   profile;
    /// <summary>
    /// Settings struct copy; a change reaches the profile only when the copy is assigned back to
    /// profile.colorGrading.settings, as the fail loop does.
    /// </summary>
    private ColorGradingModel.Settings      ColorGradingMode_setting_profile;
    private DepthOfFieldModel.Settings      DepthOfFieldModel_setting_profile;
    //
    //
    public bool                             bol_Start_Game;
    /// <summary>
    /// Set by the finish checks or by the first special sprite; while bol_Start_Game is still true,
    /// the next Update_Start_Game_Finished call ends the level.
    /// </summary>
    public bool                             bol_Finish_Game;
    /// <summary>
    /// Tells a win from a loss once bol_Finish_Game is set; only the all-quotas-zero check in
    /// Update_Test_If_Game_Finished sets it true.
    /// </summary>
    public bool                             bol_Has_Completed_Game_Level;
    /// <summary>
    /// End reason: -1 none yet, 0 all targets collected, 1 to 3 a target slot ran short, 4 too many
    /// wrong hits, 5 not enough bullets, 6 first special sprite collected. Only 1 to 6 give a
    /// failure reason text.
    /// </summary>
    private int                             int_End_Game_Condition;
    //
    // Set By Bullet Hit Width
    //
    public int                              int_Bullets;
    //
    public int                              int_Max_Life;
    /// <summary>
    /// Number of wrong items hit so far; the level fails with condition 4 when it equals
    /// int_Max_Life.
    /// </summary>
    public int                              int_Current_Life;
    //
    // Extra Start
    //
    public float                            flt_Accurancy_Count_Total_Shots;
    /// <summary>
    /// Counts clicked objects that were targets or special objects; wrong items are not counted.
    /// Divided by flt_Accurancy_Count_Total_Shots for the accuracy shown on a win.
    /// </summary>
    public float                            flt_Accurancy_Count_Hit;
    //
    // Extra Objects
    //
    public float                            flt_Special_Throw_Objects_Ratio_Percent;
    /// <summary>
    /// Percent chance for a regular spawn to use a decoy sprite instead of a target. A random value
    /// from 1 to 100 at or below it picks from lst_Non_Selected_Items_List.
    /// </summary>
    public float                            flt_Selected_Throw_Objects_Ratio_Percent;
    //
    public int                              int_Special_Throw_Objects_Count_Min;
    /// <summary>
    /// Exclusive bound: the integer Random.Range in Set_Special_Throw_Object_Count never returns
    /// this value.
    /// </summary>
    public int                              int_Special_Throw_Objects_Count_Max;
    /// <summary>
    /// Regular spawns left before the next special object. Create_Throw_Object counts it down and
    /// draws a new value each time a special object spawns.
    /// </summary>
    private int                             int_Special_Throw_Objects_Count;
    //
    public List<Sprite>                     lst_Selected_Items_List;
    /// <summary>
    /// Shuffled throw sprites that were not picked as targets. Decoy spawns draw from here, and
    /// clicking one costs a life.
    /// </summary>
    public List<Sprite>                     lst_Non_Selected_Items_List;
    //
    public List<Sprite>                     lst_Special_Items_List;
    //
    // Loading Of Level Start //
    //
    //
    // Throw Objects
    //
    public GameObject                       PreFab_Throw_Object;
    //
    public int                              int_Total_Number_Of_Throw_Object;
    //
    // Leveling System As From GDD
    //
    public Level_Data_Game                  Game_Level_Data;
    //
    public float                            flt_Difficult_Level; // tan(Bi) * Level Number
    //
    public int                              int_Throw_Objects_Per_Level; // Random.Range(Min, Max)
    //
    public float                            flt_Set_Max_Throw_Objects_Per_Level;
    /// <summary>
    /// Upper bound from the tangent curve; it is rounded into int_Throw_Objects_Per_Level, and
    /// Set_Throw_Objects_Per_Level then replaces that with a random draw.
    /// </summary>
    public float                            flt_Max_Throw_Objects_Per_Level; // tan(Bi) * Difficult Level;
    /// <summary>
    /// Added after the tangent term, so it moves the line up or down without changing its slope.
    /// </summary>
    public float                            flt_Max_Throw_Objects_Per_Level_Off_Set; // Moving Left or Right the Line //
    //
    public float                            flt_Set_Min_Throw_Objects_Per_Level;
    /// <summary>
    /// Lower bound from the same formula, using flt_Set_Min_Throw_Objects_Per_Level as the angle in
    /// degrees.
    /// </summary>
    public float                            flt_Min_Throw_Objects_Per_Level; // tan(Bi) * Difficult Level;
    public float                            flt_Min_Throw_Objects_Per_Level_Off_Set; // Moving Left or Right the Line //
    //
    // Starting Release Objects
    //
    public bool                             bol_Init_Start_Number_Of_Throw_Object;
    /// <summary>
    /// Release delay passed to the next object of the opening batch.
    /// Set_Init_Start_Number_Of_Throw_Object_Release adds to it after every object and never resets
    /// it.
    /// </summary>
    public float                            flt_Init_Start_Number_Of_Throw_Object_Release_Time;
    /// <summary>
    /// Each object after the first in the opening batch is delayed by a random amount in this range
    /// beyond the previous one.
    /// </summary>
    public float                            flt_Init_Start_Number_Of_Throw_Object_Release_Time_Min;
    public float                            flt_Init_Start_Number_Of_Throw_Object_Release_Time_Max;
    //
    // Collect Items Patterns
    //
    //
    public struct Throw_Object_Selected {
        //
        public Sprite Throw_Object_Selected_Sprite;
        /// <summary>
        /// Remaining allowance for this target. Each clicked hit lowers it by one, and a caller can
        /// lower it further through int_Throw_Object_Left; once it drops below the hit quota, the
        /// level fails.
        /// </summary>
        public int int_Throw_Object_Selected_Left;
        /// <summary>
        /// Starting allowance, kept so that the third special sprite can refill
        /// int_Throw_Object_Selected_Left up to this ceiling but no higher.
        /// </summary>
        public int int_Throw_Object_Selected_Left_Max;
        /// <summary>
        /// Hits still needed for this target; the level is won when this is zero in slots 0, 1 and
        /// 2.
        /// </summary>
        public int int_Throw_Object_Selected_Hit;
        /// <summary>
        /// False for slots beyond the target count and for targets whose quota has reached zero.
        /// </summary>
        public bool bol_Throw_Object_Selected_Activated;
        //
    }
    //
    public Throw_Object_Selected[] ary_Throw_Object_Selected;
    //
    public int int_Throw_Object_Selected_Size;
    /// <summary>
    /// Array length. int_Throw_Object_Selected_Size is at most 3, so the last slot is always
    /// cleared, and the bullet, UI and finish code read only slots 0 to 2.
    /// </summary>
    public int int_Throw_Object_Selected_Size_Max = 4;

    //
    // (int_Throw_Objects_Per_Level * 2)
    public int int_Throw_Objects_To_Collect_Max_Group_Of_1;
    /// <summary>
    /// Inclusive range of hits drawn per target in a one-target level; the draw adds one to the max
    /// to include it.
    /// </summary>
    public int int_Throw_Objects_To_Collect_Min_Group_Of_1;
    //
    // (int_Throw_Objects_Per_Level * 3)
    public int int_Throw_Objects_To_Collect_Max_Group_Of_2;
    /// <summary>
    /// Inclusive range of hits per target when two targets are active.
    /// </summary>
    public int int_Throw_Objects_To_Collect_Min_Group_Of_2;
    //
    // (int_Throw_Objects_Per_Level * 4)
    public int int_Throw_Objects_To_Collect_Max_Group_Of_3;
    /// <summary>
    /// Inclusive range of hits per target when three targets are active.
    /// </summary>
    public int int_Throw_Objects_To_Collect_Min_Group_Of_3;
    //
    //
    // = Random.Range(int_Throw_Objects_Per_Level, int_Throw_Objects_To_Collect_Max_Group);
    public float        flt_Throw_Objects_To_Left_Percent_Group_Of_1;
    public float        flt_Throw_Objects_To_Left_Percent_Group_Of_2;
    public float        flt_Throw_Objects_To_Left_Percent_Group_Of_3;
    //
    //
    // = (clt_Throw_Objects_To_Collect_Max_Group * 2)
    public float        flt_Bullets_Percent_Group_Of_1;
    public float        flt_Bullets_Percent_Group_Of_2;
    public float        flt_Bullets_Percent_Group_Of_3;
    //
    //
    // Start Throw Objects
    //
    //
    // Special Throw Objects
    //
    public int          int_Special_Bullets;
    /// <summary>
    /// Read only by the three-argument Create_Throw_Object: a random value from 1 to 100 at or
    /// below it gives a special object.
    /// </summary>
    public float        flt_Special_Normal_Throw_Objects_Ratio_Percent;
    //
    // Stop Rotation Capsule
    //
    public float        flt_Special_Throw_Object_Stop_Rotation_Timer;
    /// <summary>
    /// Countdown copied from flt_Special_Throw_Object_Stop_Rotation_Timer when the rotation stop
    /// starts; rotation is restored once it falls below zero.
    /// </summary>
    private float       flt_Special_Throw_Object_Stop_Rotation_Timer_Data;
    //
    public float        flt_Throw_Object_Rotation_Speed_Modifier;
    //
    public bool         bol_Stop_Special_Throw_Object_Stop_Rotation;
    //
    // Stop Speed Capsule
    //
    public float        flt_Special_Throw_Object_Stop_Speed_Timer;
    /// <summary>
    /// Countdown copied from flt_Special_Throw_Object_Stop_Speed_Timer when the slowdown starts;
    /// full speed is restored once it falls below zero.
    /// </summary>
    private float       flt_Special_Throw_Object_Stop_Speed_Timer_Data;
    //
    public float        flt_Throw_Object_Speed_Modifier;
    //
    public bool         bol_Stop_Special_Throw_Object_Stop_Speed;
    //
    //
    // Special Throw Objects Effects
    //
    public Color[]      col_Special_Throw_Object_Grad_Color_1;
    /// <summary>
    /// Paired gradient colours for special objects; index i must match
    /// ary_Game_Level_Special_Throw_Object_Sprite[i], because both spawn methods use the same
    /// random index for all three arrays.
    /// </summary>
    public Color[]      col_Special_Throw_Object_Grad_Color_2;
    //
    //
    // Destory Throw Object with Touch With Screen
    //
    public GameObject   PreFab_PE_Shot_Effect;
    /// <summary>
    /// Lifetime in seconds of each shot effect instance before Destroy removes it.
    /// </summary>
    public float        flt_PE_Shot_Effect_Destory_Time;
    //
    //
    // Player Disire to Buy Items, and get the Eassy Way Out //
    //
    public float        flt_Purchase_Percent_Extra_Bullets;
    /// <summary>
    /// Set by Test_For_Purchase: the purchase percentage when purchase is enabled, otherwise 0.
    /// </summary>
    private float       flt_Extra_Bullets; 
    public float        flt_Purchase_Percent_Extra_Throw_Objects;
    private float       flt_Extra_Throw_Objects;
    public float        flt_Purchase_Percent_Extra_Special_Throw_Objects;
    /// <summary>
    /// Percentage that shortens the wait between special objects in Set_Special_Throw_Object_Count;
    /// it is 0 when purchase is disabled.
    /// </summary>
    private float       flt_Extra_Special_Throw_Objects;
    //
    // TEST //
    public int int_Extra_Bullets_1;
    public int int_Extra_Bullets_2;
    public int int_Extra_Bullets_3;
    /// <summary>
    /// Extra allowance added to each target's starting Left when purchase is disabled, chosen by
    /// the target count of 1, 2 or 3. Filled from the config canvas.
    /// </summary>
    public int int_Extra_Throw_Object_Selected_Left_1;
    public int int_Extra_Throw_Object_Selected_Left_2;
    public int int_Extra_Throw_Object_Selected_Left_3;
    //
    // REAL //
    //
    public int                      int_Extra_Bullets_Purchase_1;
    /// <summary>
    /// Purchase-mode extra bullets chosen by target count. TEST_CONFIG_OF_ITEMS_BULLETS fills these
    /// only when bol_Enable_Purchase is true.
    /// </summary>
    public int                      int_Extra_Bullets_Purchase_2;
    public int                      int_Extra_Bullets_Purchase_3;
    public int                      int_Extra_Throw_Object_Selected_Left_Purchase_1;
    public int                      int_Extra_Throw_Object_Selected_Left_Purchase_2;
    public int                      int_Extra_Throw_Object_Selected_Left_Purchase_3;
    //
    //
    // Purchase //
    //
    void Start() {
        //
        lst_Selected_Items_List =       new List<Sprite>();
        // Start rebuilds the sprite lists so that Set_Collect_Items_Group_Throw_Object, called
        // last, fills empty lists. Flags, modifiers, counters and UI are reset before any
        // spawning, because spawning waits for bol_Start_Game.
        lst_Non_Selected_Items_List =   new List<Sprite>();
        lst_Special_Items_List =        new List<Sprite>();
        //
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Reset_Collect_Item_Group_Container_1_Values_Animator();
        // Returns every HUD animator to its reset state; the end sequences later play them through
        // Close_All_Game_Level_UI_Items.
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Reset_Collect_Item_Group_Container_2_Values_Animator();
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Reset_Collect_Item_Group_Container_3_Values_Animator();
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Reset_Three_Strikes_Game_Level_Animator();
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Reset_Shoot_Text_UI_Animator();
        //
        bol_Init_Start_Number_Of_Throw_Object = true;
        //
        ary_Throw_Object_Selected =     new Throw_Object_Selected[int_Throw_Object_Selected_Size_Max];
        //
        Destroy_All_Throw_Objects();
        // Removes tagged objects left in the scene, so the counts made by
        // Count_Throw_Object_Prefab_No_Timer include only objects spawned for this level.
        Destroy_Confetti_Object();
        Destroy_Explosion_Object();
        Destroy_Shot_Object();
        //
        bol_Is_Level_Pause_Canvas_Activated = false;
        //
        bol_Start_Game = false;
        // With both flags false, Update does nothing until Start_Game_Ready_Set_Go sets
        // bol_Start_Game after its delay.
        bol_Finish_Game = false;
        //
        int_End_Game_Condition = -1;
        //
        bol_Stop_Special_Throw_Object_Stop_Rotation =           false;
        // A modifier of 1 means normal rotation and speed; every newly created object copies these
        // two values.
        flt_Throw_Object_Rotation_Speed_Modifier =              1;
        flt_Throw_Object_Speed_Modifier =                       1;
        //
        bol_Start_Game_Level_Finish_Canvas =                    false;
        //
        Back_Button_Game_Level.GetComponent<Button_Action>().enabled = true;
        // Screen id is 5 while the level is idle. Update sets it to -1 on every frame of play, and
        // the end handling sets it back to 5 and disables the component.
        Back_Button_Game_Level.GetComponent<Button_Action>().int_Screen_Id = 5;
        //
        profile =                                               go_Main_Camera.GetComponent<PostProcessingBehaviour>().profile;
        ColorGradingMode_setting_profile =                      profile.colorGrading.settings;
        // Cached copies later changed and written back in Start_Level_Finish_Canvas_Fail_Level.
        DepthOfFieldModel_setting_profile =                     profile.depthOfField.settings;
        //
        bol_Has_Completed_Game_Level =                          false;
        //
        img_Ready_Set_Go.GetComponent<Animator>().enabled =     false;
        img_Ready_Set_Go.enabled = false;
        // The same current level also becomes flt_Difficult_Level just below, which drives the
        // throw-object curve and the target-count thresholds.
        txt_MeshPro_Game_Level_Start_Text.text = "START LEVEL " + go_Game_Manager.GetComponent<Configure_Start_Menu>().int_Level_Current.ToString("000");
        //
        flt_Difficult_Level = go_Game_Manager.GetComponent<Configure_Start_Menu>().int_Level_Current;
        //
        spr_Game_Level_Finished_Complete.SetActive(false);
        // End-of-level visuals start hidden; only the end sequences and the special or finish
        // checks enable them.
        img_Image_Game_Level_Finish_Scroll.enabled =                false;
        img_Image_Item_Game_End_Completed.enabled =                 false;
        //
        txt_Mesh_Pro_End_Text_Header.enabled =                      false;
        txt_MeshPro_End_Text_Completed.enabled =                    false;
        //
        btn_UI_Canvas_Level_End.enabled =                           false;
        //
        int_Bullets =                                               0;
        // Bullets start at 0 and get their real value in Set_Collect_Items_Group_Throw_Object;
        // lives count wrong hits upward from 0.
        int_Current_Life =                                          0;
        //
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
        //
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Set_All_Game_Level_UI_Back_Ground_Colour(Game_Level_Data.col_Start_Level_UI_Back_Ground);
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Set_All_Game_Level_UI_Text_Colour(Game_Level_Data.col_Start_Level_UI_Text);
        //
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Set_Three_Strikes_Game_Level_UI(int_Current_Life, 0);
        //
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().int_Time_Left_Set_To_Red = Game_Level_Data.int_Time_Left_Set_To_Red;
        // Hands the red-warning threshold and the starting time value from the level data to the
        // UI container.
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Time_Left_Game_Level_UI(Game_Level_Data.int_Time_Left);
        //
        txt_MeshPro_Game_Level_Start_Text.color =                   Game_Level_Data.col_Start_Level_Start_Level_X;
        img_Ready_Set_Go.color =                                    Game_Level_Data.col_Start_Level_READY_SET_GO;
        //
        Test_For_Purchase();
        // Order matters: Test_For_Purchase sets the percentage used by
        // Set_Special_Throw_Object_Count, and this call fills the extra bullet and allowance
        // fields read by Set_Collect_Items_Group_Throw_Object.
        TEST_CONFIG_OF_ITEMS_BULLETS();
        //
        // Extra Start //
        //
        Set_Special_Throw_Object_Count();
        // Configure_Throw_Objects_Per_Level_Min_Max must come before Set_Throw_Objects_Per_Level,
        // since the random draw uses the min and max it computes.
        Configure_Throw_Objects_Per_Level_Min_Max();
        Set_Throw_Objects_Per_Level();
        Set_Collect_Items_Group_Throw_Object();
        //
    }

    /// <summary>
    /// Copies the per-target-count extras from CANVAS_CONFIG into one of two field sets, chosen by
    /// bol_Enable_Purchase. Set_Collect_Items_Group_Throw_Object later reads the set that matches
    /// the same flag, so the flag must not change between the two calls; both sets get the same
    /// source values.
    /// </summary>
    public void TEST_CONFIG_OF_ITEMS_BULLETS()
    {
        CANVAS_CONFIG obj_CONFIG = go_Game_Manager.GetComponent<Game_Controller>().CONFIG_TEST.GetComponent<CANVAS_CONFIG>();
        //
        if (go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Purchase == false)
        {
            int_Extra_Throw_Object_Selected_Left_1 = obj_CONFIG.int_Extra_Throw_Object_Selected_Left_1;
            int_Extra_Throw_Object_Selected_Left_2 = obj_CONFIG.int_Extra_Throw_Object_Selected_Left_2;
            int_Extra_Throw_Object_Selected_Left_3 = obj_CONFIG.int_Extra_Throw_Object_Selected_Left_3;
            //
            int_Extra_Bullets_1 = obj_CONFIG.int_Extra_Bullets_1;
            int_Extra_Bullets_2 = obj_CONFIG.int_Extra_Bullets_2;
            int_Extra_Bullets_3 = obj_CONFIG.int_Extra_Bullets_3;
        }
        else
        {
            int_Extra_Throw_Object_Selected_Left_Purchase_1 = obj_CONFIG.int_Extra_Throw_Object_Selected_Left_1;
            int_Extra_Throw_Object_Selected_Left_Purchase_2 = obj_CONFIG.int_Extra_Throw_Object_Selected_Left_2;
            int_Extra_Throw_Object_Selected_Left_Purchase_3 = obj_CONFIG.int_Extra_Throw_Object_Selected_Left_3;
            //
            int_Extra_Bullets_Purchase_1 = obj_CONFIG.int_Extra_Bullets_1;
            int_Extra_Bullets_Purchase_2 = obj_CONFIG.int_Extra_Bullets_2;
            int_Extra_Bullets_Purchase_3 = obj_CONFIG.int_Extra_Bullets_3;
        }
    }

    //
    void OnDestroy() {
        // Removes every tagged throw, confetti, explosion and shot object when this component is
        // destroyed, so none outlive the level.
        Destroy_All_Throw_Objects();
        Destroy_Confetti_Object();
        Destroy_Explosion_Object();
        Destroy_Shot_Object();
    }
    //
    void Update() {
        //
        if (bol_Start_Game)
        {
            // Per-frame order: the opening batch (once), the top-up spawn, input, the finish
            // check, finish handling, then the effect timers. A finish found this frame is handled
            // in the same frame, because handling runs right after the check.
            Set_Init_Start_Number_Of_Throw_Object_Release();
            //
            Update_Regulate_Creation_Of_Throw_Object_Amounts();
            Update_Mouse_Tester();
            //
            Update_Test_If_Game_Finished();
            //
            Update_Start_Game_Finished();
            //
            Update_Special_Throw_Object_Stop_Rotation();
            // The timers tick only during play, so once a level ends, a freeze or slowdown in
            // progress stops counting down.
            Update_Special_Throw_Object_Stop_Speed();
            //
            Back_Button_Game_Level.GetComponent<Button_Action>().int_Screen_Id = -1;
        }
    }
    //
    // Purchase //
    //
    private void Test_For_Purchase() {
        // With purchase disabled all three extras are 0, so Set_Special_Throw_Object_Count keeps
        // its random draw unchanged.
        if (go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Purchase == true) {
            flt_Extra_Bullets =             flt_Purchase_Percent_Extra_Bullets;
            flt_Extra_Throw_Objects =       flt_Purchase_Percent_Extra_Throw_Objects;
            flt_Extra_Special_Throw_Objects = flt_Purchase_Percent_Extra_Special_Throw_Objects;
        }
        else {
            flt_Extra_Bullets =             0;
            flt_Extra_Throw_Objects =       0;
            flt_Extra_Special_Throw_Objects = 0;
        }
    }
    //
    public void Set_Collect_Items_Group_Throw_Object() {
        //
        List<int> lst_Temp_Items_List = new List<int>();
        // Picks the level's targets. It shuffles the indices of all throw sprites, takes the first
        // one to three as targets (by difficulty), and puts the rest in the decoy list. Then it
        // draws a hit quota and allowance for each active slot, adds the quotas plus an extra to
        // get the bullet count, and pushes all slots to the HUD.
        List<int> lst_Temp_Result_List = new List<int>();
        //
        for (int i = 0; i < Game_Level_Data.ary_Game_Level_Throw_Object_Sprite.Length; i++) {
            // Builds the index list 0 to n-1 over all throw sprites in the level data.
            lst_Temp_Items_List.Add(i);
        }
        //
        // Shuffle to get new pattern in list //
        //
        for (int i = 0; i < Game_Level_Data.ary_Game_Level_Throw_Object_Sprite.Length; i++) {
            //
            int int_temp_Add = lst_Temp_Items_List[UnityEngine.Random.Range(0, lst_Temp_Items_List.Count)];
            // Each pass moves one random remaining index into the result, which gives a random
            // order with no repeats; e.g. with 5 sprites the result could be 3, 0, 4, 1, 2.
            lst_Temp_Result_List.Add(int_temp_Add);
            // Remove deletes by value; the indices are unique, so exactly one entry goes each
            // pass.
            lst_Temp_Items_List.Remove(int_temp_Add);
            //
        }
        //
        //
        // Size OF Throw Objects To Collect //
        //
        int_Throw_Object_Selected_Size = UnityEngine.Random.Range(1, int_Throw_Object_Selected_Size_Max);
        //
        // Difficulty Level 30 sets to the Ascending order //
        //
        if (flt_Difficult_Level <= 15) {
            // The random size drawn above, 1 to 3, is always replaced here: level 15 or below
            // gives one target, 16 to 30 gives two, and above 30 gives three.
            int_Throw_Object_Selected_Size = 1;
        } else if (flt_Difficult_Level > 15 && flt_Difficult_Level <= 30) {
            int_Throw_Object_Selected_Size = 2;
        } else {
            int_Throw_Object_Selected_Size = 3;
        }
        //
        // Apply To Struct //
        //
        for (int i = 0; i < int_Throw_Object_Selected_Size_Max; i++) {
            //
            ary_Throw_Object_Selected[i].Throw_Object_Selected_Sprite = Game_Level_Data.ary_Game_Level_Throw_Object_Sprite[lst_Temp_Result_List[i]];
            // Reads lst_Temp_Result_List[i] for all four slots, so the level data needs at least
            // four throw sprites; slots at or above the target count are then cleared.
            ary_Throw_Object_Selected[i].bol_Throw_Object_Selected_Activated = true;
            //
            if (i >= int_Throw_Object_Selected_Size) {
                ary_Throw_Object_Selected[i].Throw_Object_Selected_Sprite = null;
                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left = 0;
                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit = 0;
                ary_Throw_Object_Selected[i].bol_Throw_Object_Selected_Activated = false;
            }
            //
            if (ary_Throw_Object_Selected[i].Throw_Object_Selected_Sprite != null) {
                // Only the first int_Throw_Object_Selected_Size shuffled sprites enter the target
                // list, because the cleared slots now hold null.
                lst_Selected_Items_List.Add(ary_Throw_Object_Selected[i].Throw_Object_Selected_Sprite);
            }
            //
        }
        //
        // 
        // Get the Non Selected Objects List //
        //
        for (int i = lst_Selected_Items_List.Count; i < Game_Level_Data.ary_Game_Level_Throw_Object_Sprite.Length; i++) {
            // Starts at the target count, so the decoy list gets every remaining shuffled sprite;
            // e.g. 6 sprites and 2 targets give 4 decoys.
            lst_Non_Selected_Items_List.Add(Game_Level_Data.ary_Game_Level_Throw_Object_Sprite[lst_Temp_Result_List[i]]);
        }
        //
        //
        // Non Selected -> Special Items List //
        //
        for (int i = 0; i < Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite.Length; i++) {
            // Copies every special sprite in order; Create_Throw_Object relies on list position i
            // matching data array index i.
            lst_Special_Items_List.Add(Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[i]); // Also Special Objects //
        }
        
        //
        int int_Temp_Throw_Objects_To_Collect_Max_Group = 0;
        // Both stay 0 for any target count outside 1 to 3, which the threshold step rules out.
        int int_Temp_Throw_Objects_To_Collect_Min_Group = 0;
        //
        // Set the Max and Min Throw Objects To Collect Based on Size //
        //
        switch (int_Throw_Object_Selected_Size) {
            case 1: {
                int_Temp_Throw_Objects_To_Collect_Max_Group = int_Throw_Objects_To_Collect_Max_Group_Of_1;
                int_Temp_Throw_Objects_To_Collect_Min_Group = int_Throw_Objects_To_Collect_Min_Group_Of_1;
            } break;
            case 2: {
                int_Temp_Throw_Objects_To_Collect_Max_Group = int_Throw_Objects_To_Collect_Max_Group_Of_2;
                int_Temp_Throw_Objects_To_Collect_Min_Group = int_Throw_Objects_To_Collect_Min_Group_Of_2;
            } break;
            case 3: {
                int_Temp_Throw_Objects_To_Collect_Max_Group = int_Throw_Objects_To_Collect_Max_Group_Of_3;
                int_Temp_Throw_Objects_To_Collect_Min_Group = int_Throw_Objects_To_Collect_Min_Group_Of_3;
            } break;
        }
        //
        //
        // Set Throw Objects To Collect //
        //
        for (int i = 0; i < int_Throw_Object_Selected_Size_Max; i++) {
            //
            if (ary_Throw_Object_Selected[i].bol_Throw_Object_Selected_Activated == true) {
                // Integer Random.Range excludes its max, so adding one makes the draw inclusive;
                // e.g. min 3 and max 5 give 3, 4 or 5 hits.
                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit = UnityEngine.Random.Range(int_Temp_Throw_Objects_To_Collect_Min_Group, int_Temp_Throw_Objects_To_Collect_Max_Group + 1);
                //
                // To Purchase Item Section : 1 //
                //
                if (go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Purchase == false)
                {
                    switch (int_Throw_Object_Selected_Size)
                    {
                        case 1:
                            {
                                // Allowance is the quota plus the extra for this target count;
                                // e.g. 4 hits and an extra of 2 give Left 6, so two units of
                                // allowance can be lost before Left drops below Hit.
                                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit + int_Extra_Throw_Object_Selected_Left_1;
                            }
                            break;
                        case 2:
                            {
                                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit + int_Extra_Throw_Object_Selected_Left_2;
                            }
                            break;
                        case 3:
                            {
                                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit + int_Extra_Throw_Object_Selected_Left_3;
                            }
                            break;
                    }
                    // Records the starting allowance as the ceiling for refills by the third
                    // special sprite.
                    ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left_Max = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left;
                }
                else
                {
                    switch (int_Throw_Object_Selected_Size)
                    {
                        case 1:
                            {
                                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit + int_Extra_Throw_Object_Selected_Left_Purchase_1;
                            }
                            break;
                        case 2:
                            {
                                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit + int_Extra_Throw_Object_Selected_Left_Purchase_2;
                            }
                            break;
                        case 3:
                            {
                                ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Hit + int_Extra_Throw_Object_Selected_Left_Purchase_3;
                            }
                            break;
                    }
                    // Same ceiling for the purchase branch, set after the purchase extra has been
                    // added.
                    ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left_Max = ary_Throw_Object_Selected[i].int_Throw_Object_Selected_Left;
                }
            }
            //
        }
        //
        int_Bullets = 
            ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit + 
            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit + 
            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit;
        //
        // To Purchase Item Section : 2 //
        //
        if (go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Purchase == false)
        {
            // Bullets are the sum of the quotas in slots 0 to 2 (cleared slots add 0) plus the
            // extra for this target count; e.g. quotas 4 and 5 with an extra of 3 give 12 bullets.
            switch (int_Throw_Object_Selected_Size)
            {
                case 1:
                    {
                        int_Bullets = int_Bullets + int_Extra_Bullets_1;
                    }
                    break;
                case 2:
                    {
                        int_Bullets = int_Bullets + int_Extra_Bullets_2;
                    }
                    break;
                case 3:
                    {
                        int_Bullets = int_Bullets + int_Extra_Bullets_3;
                    }
                    break;
            }
        }
        else
        {
            // Purchase branch adds the purchase extras instead; the choice follows the same
            // bol_Enable_Purchase flag used for the allowances above.
            switch (int_Throw_Object_Selected_Size)
            {
                case 1:
                    {
                        int_Bullets = int_Bullets + int_Extra_Bullets_Purchase_1;
                    }
                    break;
                case 2:
                    {
                        int_Bullets = int_Bullets + int_Extra_Bullets_Purchase_2;
                    }
                    break;
                case 3:
                    {
                        int_Bullets = int_Bullets + int_Extra_Bullets_Purchase_3;
                    }
                    break;
            }
        }

        // The "00" format pads to two digits, e.g. 7 shows as "07".
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
        //
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().
            Set_Collect_Item_Group_Container_1_Values(
            ary_Throw_Object_Selected[0].Throw_Object_Selected_Sprite, 
            ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left, 
            ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit);
        // Slots 1 and 2 are sent even when cleared, with a null sprite and zero counts.
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().
            Set_Collect_Item_Group_Container_2_Values(
            ary_Throw_Object_Selected[1].Throw_Object_Selected_Sprite,
            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left,
            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit);
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().
            Set_Collect_Item_Group_Container_3_Values(
            ary_Throw_Object_Selected[2].Throw_Object_Selected_Sprite,
            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left,
            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit);
    }
    //
    //
    public void Test_Is_Throw_Object_Collected_Item(GameObject obj_Throw_Object_Selected, int int_Throw_Object_Left, int int_Throw_Object_Hit, 
        int int_Current_Life_Add, int int_Throw_Object_Hit_Shot, bool bol_Is_Throw_Object_Shot) {
        //
        Sprite temp_Sprite = obj_Throw_Object_Selected.GetComponent<SpriteRenderer>().sprite;
        //
        for (int i = 0; i < Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite.Length; i++) {
            //
            if (Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[0] == temp_Sprite) // Nuke Reached * Special Life
            {
                //
                bol_Finish_Game = true;
                // First special sprite: sets bol_Finish_Game without bol_Has_Completed_Game_Level,
                // so the level ends as a loss with condition 6. The branches compare against fixed
                // indices 0 to 4, so when no earlier sprite matches, a non-empty special array
                // must hold at least five entries.
                img_Image_Item_Game_End_Completed.enabled = true;
                img_Image_Item_Game_End_Completed.sprite = temp_Sprite;
                img_Image_Item_Game_End_Completed.transform.localPosition = new Vector3(0, -280, 0);
                img_Image_Item_Game_End_Completed.transform.localScale = new Vector3(1.75f, 1.75f, 1);
                img_Image_Item_Game_End_Completed.color = new Color(1, 1, 1, 1);
                //
                int_End_Game_Condition = 6;
                //
                obj_Throw_Object_Selected.GetComponent<Throw_Object_Prefab>().Destory_Throw_Object_Prefab_No_Test(bol_Is_Throw_Object_Shot, false);
                //
                if (bol_Is_Throw_Object_Shot == true) {
                    // Counts toward accuracy only when the object was reached by a shot.
                    flt_Accurancy_Count_Hit ++;
                }
                //
                int_Bullets = int_Bullets + (1);
                // The click already spent a bullet before the hit test; adding one back makes this
                // shot cost nothing.
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
                //
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Shoot_Text_UI(2);
                //
                return;
            } else if (Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[1] == temp_Sprite) // Bullets Reached * Special Bullets
              {
                // Add bullets on level
                //
                int_Bullets = int_Bullets + int_Special_Bullets;
                // Caps at 99, the most the two-digit bullet display can show; e.g. 95 plus 10
                // special bullets becomes 99.
                if (int_Bullets > 99) {
                    int_Bullets = 99;
                }
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
                //
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Shoot_Text_UI(0);
                //
                obj_Throw_Object_Selected.GetComponent<Throw_Object_Prefab>().Destory_Throw_Object_Prefab_No_Test(bol_Is_Throw_Object_Shot, false);
                //
                if (bol_Is_Throw_Object_Shot == true) {
                    // This branch adds int_Special_Bullets instead of giving back the spent
                    // bullet.
                    flt_Accurancy_Count_Hit ++;
                }
                //
                return;
            } else if(Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[2] == temp_Sprite) // Special Item Life Reached * Extra Life
              {
                //
                if (ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left < ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left_Max && ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left != 0 && ary_Throw_Object_Selected[0].bol_Throw_Object_Selected_Activated == true) {
                    // Adds one allowance to a slot only if it is below its ceiling, not zero and
                    // still active; e.g. Left 3 with ceiling 5 becomes 4. A finished slot (Left 1,
                    // inactive) is skipped.
                    ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left += 1;
                    go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Collect_Item_Group_Container_1_Add_Left_Items(ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left);
                }
                //
                if (ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left < ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left_Max && ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left != 0 && ary_Throw_Object_Selected[1].bol_Throw_Object_Selected_Activated == true) {
                    // Same refill rule for slot 1.
                    ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left += 1;
                    go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Collect_Item_Group_Container_2_Add_Left_Items(ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left);
                }
                //
                if (ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left < ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left_Max && ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left != 0 && ary_Throw_Object_Selected[2].bol_Throw_Object_Selected_Activated == true) {
                    // Same refill rule for slot 2; slot 3 is never refilled, because it is always
                    // cleared.
                    ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left += 1;
                    go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Collect_Item_Group_Container_3_Add_Left_Items(ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left);
                }
                //
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Set_Three_Strikes_Game_Level_UI(int_Current_Life, 2);
                //
                obj_Throw_Object_Selected.GetComponent<Throw_Object_Prefab>().Destory_Throw_Object_Prefab_No_Test(bol_Is_Throw_Object_Shot, false);
                //
                if (bol_Is_Throw_Object_Shot == true) {
                    // Accuracy and bullet refund follow the same pattern as the first special
                    // sprite.
                    flt_Accurancy_Count_Hit ++;
                }
                //
                int_Bullets = int_Bullets + (1);
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
                //
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Shoot_Text_UI(2);
                //
                return;
            } else if (Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[3] == temp_Sprite) {
                //
                Set_Special_Throw_Object_Stop_Rotation();
                //
                obj_Throw_Object_Selected.GetComponent<Throw_Object_Prefab>().Destory_Throw_Object_Prefab_No_Test(bol_Is_Throw_Object_Shot, false);
                //
                if (bol_Is_Throw_Object_Shot == true) {
                    // Rotation of all existing objects has just been frozen for
                    // flt_Special_Throw_Object_Stop_Rotation_Timer seconds; the shot bullet is
                    // then given back.
                    flt_Accurancy_Count_Hit ++;
                }
                //
                int_Bullets = int_Bullets + (1);
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Shoot_Text_UI(2);
                //
                return;
            } else if (Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[4] == temp_Sprite) {
                //
                Set_Special_Throw_Object_Stop_Speed();
                //
                obj_Throw_Object_Selected.GetComponent<Throw_Object_Prefab>().Destory_Throw_Object_Prefab_No_Test(bol_Is_Throw_Object_Shot, false);
                //
                if (bol_Is_Throw_Object_Shot == true) {
                    // Speed of all existing objects has just been halved for
                    // flt_Special_Throw_Object_Stop_Speed_Timer seconds; the shot bullet is then
                    // given back.
                    flt_Accurancy_Count_Hit ++;
                }
                //
                int_Bullets = int_Bullets + (1);
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Shoot_Text_UI(2);
                //
                return;
            }
            //
        }
        //
        //
        for (int i = 0; i < int_Throw_Object_Selected_Size_Max; i ++) {
            //
            if (ary_Throw_Object_Selected[i].Throw_Object_Selected_Sprite == temp_Sprite) {
                //
                switch (i) {
                    //
                    case 0:
                        {
                            //
                            if (ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit != 0)
                            {
                                // Left drops by int_Throw_Object_Left plus
                                // int_Throw_Object_Hit_Shot, and Hit by int_Throw_Object_Hit. A
                                // click passes 0, 1 and 1, so Left 6 and Hit 4 become 5 and 3.
                                ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left - int_Throw_Object_Left - int_Throw_Object_Hit_Shot;
                                // This runs only while the quota is nonzero, so extra hits on a
                                // finished target change nothing.
                                ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit = ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit - int_Throw_Object_Hit; // Counts the Hits
                                //
                                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Collect_Item_Group_Container_1_Values(ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left,
                                    ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit, int_Throw_Object_Left, int_Throw_Object_Hit);
                                // 
                                if (ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit == 0)
                                {
                                    //
                                    lst_Selected_Items_List.Remove(temp_Sprite);                              
                                    //
                                    ary_Throw_Object_Selected[0].bol_Throw_Object_Selected_Activated = false;
                                    //
                                }
                            }
                            //
                            if (ary_Throw_Object_Selected[0].bol_Throw_Object_Selected_Activated == false)
                            {
                                // For a finished target, Left is held at 1 and Hit at 0, so the
                                // Left-below-Hit loss check can never fire for it. Removing the
                                // sprite from lst_Selected_Items_List stops new spawns of it.
                                ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left = 1;
                                ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit = 0;
                                //
                                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Collect_Item_Group_Container_1_Values_Animator();
                            }
                            //
                            if (bol_Is_Throw_Object_Shot == true)
                            {
                                // Any hit on a target sprite counts toward accuracy when shot,
                                // even after its quota is done.
                                flt_Accurancy_Count_Hit++;
                            }
                        }
                        // Each case touches only its own slot; slot 3 has no case because its
                        // sprite is null.
                        break;
                    case 1: {
                        //
                        if (ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit != 0)
                        {
                            // Same arithmetic as slot 0: a click lowers Left and Hit by one each.
                            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left - int_Throw_Object_Left - int_Throw_Object_Hit_Shot;
                            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit = ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit - int_Throw_Object_Hit;
                            //
                            go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Collect_Item_Group_Container_2_Values(ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left,
                                ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit, int_Throw_Object_Left, int_Throw_Object_Hit);
                            // 
                            if (ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit == 0)
                            {
                                //
                                lst_Selected_Items_List.Remove(temp_Sprite);
                                //
                                ary_Throw_Object_Selected[1].bol_Throw_Object_Selected_Activated = false;
                                //
                            }
                        }
                        //
                        if (ary_Throw_Object_Selected[1].bol_Throw_Object_Selected_Activated == false)
                        {
                            // Holds the finished second target at Left 1 and Hit 0 and plays its
                            // container animator.
                            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left = 1;
                            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit = 0;
                            //
                            go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Collect_Item_Group_Container_2_Values_Animator();
                        }
                        //
                        if (bol_Is_Throw_Object_Shot == true)
                        {
                            flt_Accurancy_Count_Hit++;
                        }
                        }
                        break;
                    case 2: {
                        //
                        if (ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit != 0)
                        {
                            // Same arithmetic for the third slot.
                            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left = ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left - int_Throw_Object_Left - int_Throw_Object_Hit_Shot;
                            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit = ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit - int_Throw_Object_Hit;
                            //
                            go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Collect_Item_Group_Container_3_Values(ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left,
                                ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit, int_Throw_Object_Left, int_Throw_Object_Hit);
                            // 
                            if (ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit == 0)
                            {
                                //
                                lst_Selected_Items_List.Remove(temp_Sprite);
                                //
                                ary_Throw_Object_Selected[2].bol_Throw_Object_Selected_Activated = false;
                                //
                            }
                        }
                        //
                        if (ary_Throw_Object_Selected[2].bol_Throw_Object_Selected_Activated == false)
                        {
                            // Holds the finished third target at Left 1 and Hit 0 and plays its
                            // container animator.
                            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left = 1;
                            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit = 0;
                            //
                            go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Collect_Item_Group_Container_3_Values_Animator();
                        }
                        //
                        if (bol_Is_Throw_Object_Shot == true)
                        {
                            flt_Accurancy_Count_Hit++;
                        }
                        }
                        break;
                    //
                }
                //
                obj_Throw_Object_Selected.GetComponent<Throw_Object_Prefab>().Destory_Throw_Object_Prefab_No_Test(bol_Is_Throw_Object_Shot, false);
                //
                return;
            }
            //
        }
        //
        //
        // Increase Current Life if Not Found In Obectives
        //
        obj_Throw_Object_Selected.GetComponent<Throw_Object_Prefab>().Destory_Throw_Object_Prefab_No_Test(bol_Is_Throw_Object_Shot, true);
        //
        int_Current_Life += int_Current_Life_Add;
        // Reached only when the sprite is neither special nor a target. The object is destroyed
        // with a second argument of true, and lives rise by int_Current_Life_Add (1 for a click),
        // moving toward the int_Max_Life loss.
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Set_Three_Strikes_Game_Level_UI(int_Current_Life, int_Current_Life_Add);
        //
    }
    //
    //
    private void Update_Regulate_Creation_Of_Throw_Object_Amounts() {
        //
        if (bol_Start_Game == true) {
            // Has to Run to Match the Level //
            //
            if (int_Total_Number_Of_Throw_Object < int_Throw_Objects_Per_Level) {
                // Spawns at most one object per frame while the live count is below
                // int_Throw_Objects_Per_Level, then recounts at once so the next frame sees the
                // new object.
                Create_Throw_Object(false, 0);
                // Objects passed to Destroy earlier in this frame are still found by tag until the
                // end of the frame, so they still count here.
                Count_Throw_Object_Prefab_No_Timer();
            }
        }
    }

    //
    void Update_Touch_Tester() {
        //
        if (Input.touchCount > 0) {
            //
            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                // Touch version of the click handling. It acts only on the first touch in its
                // Began phase, with the same pause, back-button and shoot-band checks and the same
                // bullet, effect and sound steps.
                if (bol_Is_Level_Pause_Canvas_Activated == false) {
                    RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);
                    //
                    Vector3 temp_Pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    temp_Pos.z = -1; // must sit in front of camera
                    //
                    // Test For Boundaries - Back Button //
                    //
                    if (temp_Pos.x < flt_Back_Button_Game_Level_X_Boundary && temp_Pos.y < flt_Back_Button_Game_Level_Y_Boundary) {
                        // A touch in the back-button corner returns before any bullet is spent.
                        return;
                    }
                    //
                    // Test For Boundaries - Shoot Boundary //
                    //
                    if (temp_Pos.x > flt_Shoot_Game_Level_X_Boundary_Right || temp_Pos.x < flt_Shoot_Game_Level_X_Boundary_Left) {
                        // A touch outside the horizontal shoot band is also rejected before
                        // spending.
                        return;
                    }
                    //
                    //
                    int_Bullets = int_Bullets - 1;
                    // Total shots count every accepted touch, hit or miss.
                    flt_Accurancy_Count_Total_Shots ++;
                    //
                    go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
                    go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Shoot_Text_UI(1);
                    //
                    GameObject go_PE_Shot_Effect = Instantiate(PreFab_PE_Shot_Effect, temp_Pos, Quaternion.Euler(0, 0, 0));
                    // The shot effect removes itself after flt_PE_Shot_Effect_Destory_Time
                    // seconds.
                    Destroy(go_PE_Shot_Effect, flt_PE_Shot_Effect_Destory_Time);
                    //
                    go_Game_Manager.GetComponent<Sound_Manager>().Play_Sound("Shot");
                    //
                    Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit2D hit2D = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);
                    //
                    if (hit.collider != null)
                    {
                        Test_Is_Throw_Object_Collected_Item(hit2D.collider.gameObject, 0, 1, 1, 1, true);
                    }
                }
            }
        }
    }

    //
    void Update_Mouse_Tester() {
        //
        if (Input.GetMouseButtonDown(0)) {
            // GetMouseButtonDown is true only in the frame the left button is pressed, so holding
            // the button fires one shot.
            if (bol_Is_Level_Pause_Canvas_Activated == false) {
                //
                Vector3 temp_Pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                temp_Pos.z = -1; // must sit in front of camera
                //
                // Test For Boundaries - Back Button //
                //
                if (temp_Pos.x < flt_Back_Button_Game_Level_X_Boundary && temp_Pos.y < flt_Back_Button_Game_Level_Y_Boundary) {
                    // A click in the back-button corner is ignored without spending a bullet.
                    return;
                }
                //
                // Test For Boundaries - Shoot Boundary //
                //
                if (temp_Pos.x > flt_Shoot_Game_Level_X_Boundary_Right || temp_Pos.x < flt_Shoot_Game_Level_X_Boundary_Left) {
                    // A click outside the horizontal shoot band is ignored without spending a
                    // bullet.
                    return;
                }
                //
                //
                int_Bullets = int_Bullets - 1;
                //
                flt_Accurancy_Count_Total_Shots ++;
                //
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().txt_MeshPro_Bullets_Amount_Text.text = int_Bullets.ToString("00");
                // The bullet and the total-shot count are spent before the hit test, so a miss
                // still costs a bullet and lowers accuracy.
                go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Update_Shoot_Text_UI(1);
                //
                GameObject go_PE_Shot_Effect = Instantiate(PreFab_PE_Shot_Effect, temp_Pos, Quaternion.Euler(0, 0, 0));
                // Effect spawned at the click point with z -1 and destroyed after its configured
                // lifetime.
                Destroy(go_PE_Shot_Effect, flt_PE_Shot_Effect_Destory_Time);
                //
                go_Game_Manager.GetComponent<Sound_Manager>().Play_Sound("Shot");
                //
                Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                // Casts the camera ray through the mouse position against 2D colliders with no
                // distance limit.
                RaycastHit2D hit2D = Physics2D.GetRayIntersection(mouseRay, Mathf.Infinity);
                //
                if (hit2D.collider != null) {
                    // Arguments 0, 1, 1, 1, true mean: no extra allowance loss, one hit off the
                    // quota, one life if it is a wrong item, one allowance off for the shot, and
                    // the object was shot.
                    Test_Is_Throw_Object_Collected_Item(hit2D.collider.gameObject, 0, 1, 1, 1, true);
                }
            }
        }
    }

    /// <summary>
    /// Ends the level once. Both branches set bol_Start_Game to false, so Update stops calling
    /// every per-frame method, including this one; each branch shows the banner and disables the
    /// back button.
    /// </summary>
    private void Update_Start_Game_Finished() {
        //
        if (bol_Start_Game == true) {
            // Keeps the finish scroll rotated to (0, 90, 0) during play.
            img_Image_Game_Level_Finish_Scroll.transform.eulerAngles = new Vector3(0, 90, 0);
            //
            if (bol_Has_Completed_Game_Level == false && bol_Finish_Game == true) {
                //
                go_Game_Manager.GetComponent<AD_Manager>().Show_Banner(0);
                //
                Back_Button_Game_Level.GetComponent<Button_Action>().int_Screen_Id = 5;
                Back_Button_Game_Level.GetComponent<Button_Action>().enabled = false;
                //
                bol_Start_Game = false;
                //
                Start_End_Game_Level_Message();
                // Loss path: builds the failure text, then runs the animated fail sequence.
                StartCoroutine(Start_Level_Finish_Canvas_Fail_Level());
            } else if (bol_Has_Completed_Game_Level == true && bol_Finish_Game == true) {
                //
                go_Game_Manager.GetComponent<AD_Manager>().Show_Banner(0);
                //
                Back_Button_Game_Level.GetComponent<Button_Action>().int_Screen_Id = 5;
                Back_Button_Game_Level.GetComponent<Button_Action>().enabled = false;
                //
                bol_Start_Game = false;
                //
                Start_End_Game_Level_Message();
                // Win path: the message is built first, because Start_End_Game_Level_Message also
                // advances int_Level_Current; the complete sequence then follows.
                Start_Level_Finish_Canvas_Complete_Level();
            }
            //
        }
    }

    /// <summary>
    /// Checks run in priority order, and only the first true one applies: win, too many wrong hits,
    /// slot 0, 1 or 2 short of allowance, then too few bullets. The win test comes first, so
    /// finishing the last quota always wins, even with zero bullets left.
    /// </summary>
    private void Update_Test_If_Game_Finished() {
        //
        // Game Finish Complete What This Does ---> //
        //
        int int_temp_Count_Throw_Objects_Hit = ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit +
            ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit + ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit;
        //
        if (ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit == 0 && ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit == 0 &&
            ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit == 0) {
            // Unused slots hold 0, so a one-target level wins as soon as slot 0 reaches zero.
            bol_Finish_Game = true;
            bol_Has_Completed_Game_Level = true;
            int_End_Game_Condition = 0;
        } else if (int_Current_Life == int_Max_Life) {
            // Uses equality, so this fires on the frame lives reach exactly int_Max_Life.
            bol_Finish_Game = true;
            int_End_Game_Condition = 4;
        } else if (ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left < ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit) {
            // Left below Hit means the remaining allowance cannot cover the quota, e.g. Left 2 and
            // Hit 3. A finished slot (Left 1, Hit 0) never triggers this.
            bol_Finish_Game = true;
            img_Image_Item_Game_End_Completed.enabled = true;
            img_Image_Item_Game_End_Completed.transform.localPosition = new Vector3(20, 20, 0);
            img_Image_Item_Game_End_Completed.transform.localScale = new Vector3(1.75f, 1.75f, 1);
            img_Image_Item_Game_End_Completed.sprite = ary_Throw_Object_Selected[0].Throw_Object_Selected_Sprite;
            int_End_Game_Condition = 1;
        } else if (ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Left < ary_Throw_Object_Selected[1].int_Throw_Object_Selected_Hit) {
            // Same shortfall test for the second target, shown with its sprite.
            bol_Finish_Game = true;
            img_Image_Item_Game_End_Completed.enabled = true;
            img_Image_Item_Game_End_Completed.transform.localPosition = new Vector3(20, 20, 0);
            img_Image_Item_Game_End_Completed.transform.localScale = new Vector3(1.75f, 1.75f, 1);
            img_Image_Item_Game_End_Completed.sprite = ary_Throw_Object_Selected[1].Throw_Object_Selected_Sprite;
            int_End_Game_Condition = 2;
        } else if (ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Left < ary_Throw_Object_Selected[2].int_Throw_Object_Selected_Hit) {
            // Same shortfall test for the third target.
            bol_Finish_Game = true;
            img_Image_Item_Game_End_Completed.enabled = true;
            img_Image_Item_Game_End_Completed.transform.localPosition = new Vector3(20, 20, 0);
            img_Image_Item_Game_End_Completed.transform.localScale = new Vector3(1.75f, 1.75f, 1);
            img_Image_Item_Game_End_Completed.sprite = ary_Throw_Object_Selected[2].Throw_Object_Selected_Sprite;
            int_End_Game_Condition = 3;
        } else if (int_temp_Count_Throw_Objects_Hit > int_Bullets) {
            bol_Finish_Game = true;
            // Compares outstanding hits across slots 0 to 2 with bullets left; e.g. 5 hits still
            // needed and 4 bullets end the level.
            int_End_Game_Condition = 5; // No Bullets Left To Finish To Game //
        }
    }
    //
    // Special Throw Objects //
    //
    public void Update_Special_Throw_Object_Stop_Rotation() {
        //
        if (bol_Stop_Special_Throw_Object_Stop_Rotation == false) {
            // Nothing to count down unless a rotation freeze is active.
            return;
        }
        //
        flt_Special_Throw_Object_Stop_Rotation_Timer_Data -= Time.deltaTime;
        // The countdown drops by the frame time; rotation is restored on the first frame it goes
        // below zero.
        if (flt_Special_Throw_Object_Stop_Rotation_Timer_Data < 0) {
            bol_Stop_Special_Throw_Object_Stop_Rotation = false;
            // Only objects tagged PreFab_Throw_Object at this moment get the modifier of 1 again.
            GameObject[] go_Throw_Objects = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object");
            for (int i = 0; i < go_Throw_Objects.Length; i++) {
                //
                flt_Throw_Object_Rotation_Speed_Modifier = 1;
                go_Throw_Objects[i].GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Rotation_Speed_Modifier = flt_Throw_Object_Rotation_Speed_Modifier;
            }
        }
    }

    /// <summary>
    /// Starting a freeze again while one is active restarts the full timer instead of adding to it.
    /// </summary>
    public void Set_Special_Throw_Object_Stop_Rotation() {
        flt_Special_Throw_Object_Stop_Rotation_Timer_Data = flt_Special_Throw_Object_Stop_Rotation_Timer;
        bol_Stop_Special_Throw_Object_Stop_Rotation = true;
        GameObject[] go_Throw_Objects = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object");
        for (int i = 0; i < go_Throw_Objects.Length; i++) {
            // A modifier of 0 stops rotation; keeping it in the shared field also makes objects
            // spawned during the freeze copy 0.
            flt_Throw_Object_Rotation_Speed_Modifier = 0;
            go_Throw_Objects[i].GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Rotation_Speed_Modifier = flt_Throw_Object_Rotation_Speed_Modifier;
        }
    }
    //
    public void Update_Special_Throw_Object_Stop_Speed() {
        //
        if (bol_Stop_Special_Throw_Object_Stop_Speed == false) {
            // Nothing to count down unless a slowdown is active.
            return;
        }
        //
        flt_Special_Throw_Object_Stop_Speed_Timer_Data -= Time.deltaTime;
        // Full speed is restored on the first frame the countdown goes below zero.
        if (flt_Special_Throw_Object_Stop_Speed_Timer_Data < 0) {
            bol_Stop_Special_Throw_Object_Stop_Speed = false;
            GameObject[] go_Throw_Objects = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object");
            for (int i = 0; i < go_Throw_Objects.Length; i++) {
                //
                flt_Throw_Object_Speed_Modifier = 1;
                // Resets the shared modifier and every existing object to normal speed.
                go_Throw_Objects[i].GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Speed_Modifier = flt_Throw_Object_Speed_Modifier;
            }
        }
    }

    /// <summary>
    /// Restarts the full slowdown timer even if one is active, and sets all current objects to half
    /// speed.
    /// </summary>
    public void Set_Special_Throw_Object_Stop_Speed() {
        flt_Special_Throw_Object_Stop_Speed_Timer_Data = flt_Special_Throw_Object_Stop_Speed_Timer;
        bol_Stop_Special_Throw_Object_Stop_Speed = true;
        GameObject[] go_Throw_Objects = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object");
        for (int i = 0; i < go_Throw_Objects.Length; i++) {
            //
            flt_Throw_Object_Speed_Modifier = 0.5f;
            // 0.5 halves movement speed; the shared field makes new spawns slow too until the
            // timer ends.
            go_Throw_Objects[i].GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Speed_Modifier = flt_Throw_Object_Speed_Modifier;
        }
    }
    /// <summary>
    /// Swaps the start canvas for the game canvas, then play begins only after the ready sequence
    /// finishes.
    /// </summary>
    public void Start_Game_Level() {
        go_Game_Level_Start_Canvas.SetActive(false);
        go_Game_Level_Canvas.SetActive(true);
        StartCoroutine(Start_Game_Ready_Set_Go());
    }

    IEnumerator Start_Game_Ready_Set_Go() {
        // Turns on the ready image and its animation for a fixed three seconds.
        img_Ready_Set_Go.GetComponent<Animator>().enabled = true;
        img_Ready_Set_Go.enabled = true;
        //
        yield return new WaitForSeconds(3);
        //
        img_Ready_Set_Go.GetComponent<Animator>().enabled = false;
        img_Ready_Set_Go.enabled = false;
        // From the next frame, Update spawns the opening batch and accepts clicks.
        bol_Start_Game = true;
        //
    }

    /// <summary>
    /// Fail sequence: closes the HUD, shows the failure header, and raises the finish canvas above
    /// the game canvas. After 1.6 seconds it runs the post-processing animation and fades the back
    /// button until the saturation value drops to zero or below.
    /// </summary>
    IEnumerator Start_Level_Finish_Canvas_Fail_Level() {
        Close_All_Game_Level_UI_Items();
        //
        bol_Start_Game_Level_Finish_Canvas =                true;
        //
        txt_Mesh_Pro_End_Text_Header.enabled =              true;
        // Only the failure header is visible; the completed text stays hidden.
        txt_MeshPro_End_Text_Completed.enabled =            false;
        //
        Delay_Finish_Button_Complete_Level();
        //
        go_Game_Level_Finish_Canvas.SetActive(true);
        img_Image_Game_Level_Finish_Scroll.enabled =        true;
        //
        go_Game_Level_Canvas.GetComponent<Canvas>().sortingOrder =          0;
        // Sorting order 1 against 0 draws the finish canvas over the game canvas.
        go_Game_Level_Finish_Canvas.GetComponent<Canvas>().sortingOrder =   1;
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Three_Strikes_Game_Level_Animator();
        //
        // --- begin animating
        //
        yield return new WaitForSeconds(1.6f);
        //
        go_Main_Camera.GetComponent<PostProcessingBehaviour>().enabled = true;
        ani_Saturation_Post_Process_Animator.enabled =                  true;
        // Restarts the named animation state from normalized time 0.
        ani_Saturation_Post_Process_Animator.Play("Animation_Post_Processing", -1, 0.0f);
        //
        do {
            // The loop never changes flt_Saturation_Speed itself, so it ends only when that field
            // is changed from outside this coroutine; each pass writes the current values and
            // waits one frame.
            ColorGradingMode_setting_profile.basic.saturation = flt_Saturation_Speed;
            // The copy must be assigned back, or the profile would not see the changed saturation.
            profile.colorGrading.settings = ColorGradingMode_setting_profile;
            //
            DepthOfFieldModel_setting_profile.focalLength = flt_Focal_Speed;
            // Focal length is applied the same way through its own struct copy.
            profile.depthOfField.settings = DepthOfFieldModel_setting_profile;
            //
            // --- back button animated
            //
            Back_Button_Game_Level.GetComponent<Image>().color = new Color(1, 1, 1, flt_Game_UI_Items_Disappear_Speed);
            //
            yield return null;
            //
        } while ((flt_Saturation_Speed > 0));
        //
        go_Game_Level_Canvas.SetActive(false);
        // After the loop, hides the game canvas, stops the animator and restores the back button
        // to full opacity.
        ani_Saturation_Post_Process_Animator.enabled = false;
        Back_Button_Game_Level.GetComponent<Image>().color = new Color(1, 1, 1, 1);
    }

    //
    void Start_Level_Finish_Canvas_Complete_Level() {
        //
        Close_All_Game_Level_UI_Items();
        //
        Delay_Finish_Button_Complete_Level();
        //
        go_Game_Level_Finish_Canvas.SetActive(true);
        // Win sequence: shows the scroll with the completed text instead of the failure header,
        // with no post-processing animation.
        img_Image_Game_Level_Finish_Scroll.enabled =        true;
        //
        txt_Mesh_Pro_End_Text_Header.enabled =              false;
        // Shows only the completed text, which Start_End_Game_Level_Message filled before this
        // call.
        txt_MeshPro_End_Text_Completed.enabled =            true;
        //
        Back_Button_Game_Level.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        //
        Start_Level_Finish_Canvas_Complete_Level_Start_Confetti();
    }

    //
    public void Start_Level_Finish_Canvas_Complete_Level_Start_Confetti() {
        // The coroutine waits flt_Start_Confetti_Time seconds, plays the celebration sound, spawns
        // the confetti prefab at (0, 5.5, 0) and hides the game canvas.
        StartCoroutine(Start_Level_Finish_Canvas_Complete_Level_Start_Confetti_Timer());
    }
    //
    IEnumerator Start_Level_Finish_Canvas_Complete_Level_Start_Confetti_Timer() {
        //
        yield return new WaitForSeconds(flt_Start_Confetti_Time);
        //
        go_Game_Manager.GetComponent<Sound_Manager>().Play_Sound("Celebration");
        //
        Instantiate(PreFab_Confetti_PE, new Vector3(0, 5.5f, 0), Quaternion.Euler(0, 0, 0));
        //
        go_Game_Level_Canvas.SetActive(false);

    }

    //
    public void Delay_Finish_Button_Complete_Level()
    {
        // Enables the end-of-level button after flt_Stop_Finish_Button_Complete_Level_Time
        // seconds; both end sequences call this.
        StartCoroutine(Delay_Finish_Button_Complete_Level_Timer());
    }

    // Work arround to delay the Animator() part
    //
    IEnumerator Delay_Finish_Button_Complete_Level_Timer()
    {
        //
        yield return new WaitForSeconds(flt_Stop_Finish_Button_Complete_Level_Time);
        //
        btn_UI_Canvas_Level_End.enabled = true;
    }

    /// <summary>
    /// On a win it advances int_Level_Current, marks the final level when needed, and writes the
    /// completed text with accuracy. On a loss it writes the header plus a reason from
    /// int_End_Game_Condition. Either way it reports the outcome to Game_Controller.
    /// </summary>
    public void Start_End_Game_Level_Message()
    {
        //
        string temp_txt_End_TEXT_HEADER_NOT_COMPLETED = string.Empty;
        //      
        if (bol_Has_Completed_Game_Level == true)
        {
            //
            int temp_int_Level_Current = 
                go_Game_Manager.GetComponent<Configure_Start_Menu>().int_Level_Current + 1;
            //
            // Increase Level by 1
            //
            go_Game_Manager.GetComponent<Configure_Start_Menu>().int_Level_Current += 1;
            // Test for FULL version end game screen enable
            if (temp_int_Level_Current == go_Game_Manager.GetComponent<Configure_Start_Menu>().int_Max_Levels + 1)
            {
                // The level after the increment equals int_Max_Levels + 1 only when the level just
                // won was the last one; e.g. max 50 and winning level 50 gives 51.
                go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Is_Final_Level = true;
                go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Final_FW_Screen = true;
            }
            else
            {
                // Any other win clears the final-level flag.
                go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Is_Final_Level = false;
            }
            //
            //
            int temp_Accurancy = (int)((flt_Accurancy_Count_Hit / flt_Accurancy_Count_Total_Shots) * 100);
            //
            string temp_txt_Accurancy;
            //
            if (temp_Accurancy == 100)
            {
                // Accuracy is truncated, e.g. 7 hits from 9 shots gives 77.7 and is stored as 77.
                // 100 needs three digits, and other values are padded to two, so 5 shows as "05".
                temp_txt_Accurancy = temp_Accurancy.ToString("000");
            }
            else
            {
                temp_txt_Accurancy = temp_Accurancy.ToString("00");
            }
            //
            int int_temp_Level = go_Game_Manager.GetComponent<Configure_Start_Menu>().int_Level_Current;
            // int_Level_Current was already incremented, so subtracting one shows the level just
            // won; e.g. winning level 12 shows "LEVEL 012 COMPLETED".
            int_temp_Level = int_temp_Level - 1;
            //
            txt_MeshPro_End_Text_Completed.text = End_TEXT_HEADER_COMPLETED + int_temp_Level.ToString("000") + " COMPLETED"
                + "\n\nSHOOT ACCURACY IS " + temp_txt_Accurancy + "<b>%</b>";
            //
            go_Game_Manager.GetComponent<Game_Controller>().bol_Is_Level_Completed_From_Game_Level_Script = bol_Has_Completed_Game_Level;
            //
            //
        }
        else
        {
            // Conditions 1 to 3 share one reason line, because the end image already shows which
            // item ran out. A code of -1 or 0 leaves the reason empty.
            switch (int_End_Game_Condition)
            {
                case 1:
                    {
                        temp_txt_End_TEXT_HEADER_NOT_COMPLETED = "\n\nRUN OUT OF THE\nABOVE ITEM";
                    }
                    break;
                case 2:
                    {
                        temp_txt_End_TEXT_HEADER_NOT_COMPLETED = "\n\nRUN OUT OF THE\nABOVE ITEM";
                    }
                    break;
                case 3:
                    {
                        temp_txt_End_TEXT_HEADER_NOT_COMPLETED = "\n\nRUN OUT OF THE\nABOVE ITEM";
                    }
                    break;
                case 4:
                    {
                        temp_txt_End_TEXT_HEADER_NOT_COMPLETED = "HIT THREE WRONG ITEMS";
                    }
                    break;
                case 5:
                    {
                        temp_txt_End_TEXT_HEADER_NOT_COMPLETED = "NOT ENOUGH BULLETS\nTO COMPLETE LEVEL";
                    }
                    break;
                case 6:
                    {
                        temp_txt_End_TEXT_HEADER_NOT_COMPLETED = "DO NOT SHOOT THE\nEVIL PUMPKIN\n";
                    }
                    break;
            }
            //
            txt_Mesh_Pro_End_Text_Header.text = End_TEXT_HEADER_NOT_COMPLETED + "\n\n" + temp_txt_End_TEXT_HEADER_NOT_COMPLETED;
            //
            go_Game_Manager.GetComponent<Game_Controller>().bol_Is_Level_Completed_From_Game_Level_Script = bol_Has_Completed_Game_Level;
        }
    }

    public void Close_All_Game_Level_UI_Items()
    {
        // Plays every HUD container animator; the same slot animators are also started when a
        // single target is finished.
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Collect_Item_Group_Container_1_Values_Animator();
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Collect_Item_Group_Container_2_Values_Animator();
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Collect_Item_Group_Container_3_Values_Animator();
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Three_Strikes_Game_Level_Animator();
        go_Game_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>().Start_Shoot_Text_UI_Animator();
    }
    //
    public void Create_Throw_Object(bool bol_Set_Manual_Release_Time, float flt_Throw_Object_Manual_Release_Time) {
        //
        GameObject go_Throw_Object = Instantiate(PreFab_Throw_Object, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        // The new object gets a reference to this GameObject. When the special counter has reached
        // zero, it spawns a special object. Otherwise a random value from 1 to 100 at or below
        // flt_Selected_Throw_Objects_Ratio_Percent gives a decoy from lst_Non_Selected_Items_List,
        // and anything higher gives a target from lst_Selected_Items_List.
        go_Throw_Object.GetComponent<Throw_Object_Prefab>().obj_Game_Level = gameObject;
        //
        // Set Special Items Count // Extra Special Items Count //
        //
        if (int_Special_Throw_Objects_Count <= 0) {
            // The index is drawn over lst_Special_Items_List but used on the data array and both
            // colour arrays; this lines up because Start copied the data array into the list in
            // order.
            int int_temp_Sprite_Random = UnityEngine.Random.Range(0, lst_Special_Items_List.Count);
            //
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().
                Configure_Throw_Object(flt_Difficult_Level, Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[int_temp_Sprite_Random], 
                    true, col_Special_Throw_Object_Grad_Color_1[int_temp_Sprite_Random], col_Special_Throw_Object_Grad_Color_2[int_temp_Sprite_Random]);
            // New objects copy the current modifiers, so they obey a freeze or slowdown already in
            // progress.
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Rotation_Speed_Modifier =      flt_Throw_Object_Rotation_Speed_Modifier;
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Speed_Modifier =               flt_Throw_Object_Speed_Modifier;
            // The manual release time is passed along with its flag; the opening batch passes true
            // and the per-frame top-up passes false and 0.
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().Throw_Object_Start_Release(bol_Set_Manual_Release_Time, flt_Throw_Object_Manual_Release_Time);
            //
            Set_Special_Throw_Object_Count(); // Reset Special Throw Object Count //
            //
            return;
        }
        //
        float flt_temp_Selected_Chance_Of_Throw_Object = UnityEngine.Random.Range(1f, 100f);
        //
        if (flt_temp_Selected_Chance_Of_Throw_Object <= flt_Selected_Throw_Objects_Ratio_Percent) {
            //
            int int_temp_Sprite_Random = UnityEngine.Random.Range(0, lst_Non_Selected_Items_List.Count);
            //
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().
                Configure_Throw_Object(flt_Difficult_Level, lst_Non_Selected_Items_List[int_temp_Sprite_Random], false, 
                new Color(0, 0, 0), new Color(0, 0, 0));
            //
        } else {
            //
            int int_temp_Sprite_Random = UnityEngine.Random.Range(0, lst_Selected_Items_List.Count);
            //
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().
                Configure_Throw_Object(flt_Difficult_Level, lst_Selected_Items_List[int_temp_Sprite_Random], false, 
                new Color(0, 0, 0), new Color(0, 0, 0));
            //
        }
        //
        // Deduct (-) One from Total Special Items on List
        //
        int_Special_Throw_Objects_Count -= 1;
        //
        go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Rotation_Speed_Modifier =          flt_Throw_Object_Rotation_Speed_Modifier;
        // The counter was decremented just above. With a count of 3, three regular objects spawn,
        // and the fourth call finds 0 and spawns a special one.
        go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Speed_Modifier =                   flt_Throw_Object_Speed_Modifier;
        go_Throw_Object.GetComponent<Throw_Object_Prefab>().Throw_Object_Start_Release(bol_Set_Manual_Release_Time, flt_Throw_Object_Manual_Release_Time);

    }

    public void Set_Special_Throw_Object_Count() {
        // Integer Random.Range excludes the max; e.g. min 5 and max 10 give 5 to 9.
        int_Special_Throw_Objects_Count =                   UnityEngine.Random.Range(int_Special_Throw_Objects_Count_Min, int_Special_Throw_Objects_Count_Max);
        // Shortens the countdown by the purchase percentage; e.g. 8 with 25 percent gives 8 - 2 =
        // 6, and with purchase disabled the value is unchanged.
        int_Special_Throw_Objects_Count =                   Mathf.RoundToInt(int_Special_Throw_Objects_Count - (int_Special_Throw_Objects_Count * (flt_Extra_Special_Throw_Objects / 100)));
    }
    //
    public void Create_Throw_Object(bool bol_Set_Manual_Release_Time, float flt_Throw_Object_Manual_Release_Time, int test) {
        //
        GameObject go_Throw_Object = Instantiate(PreFab_Throw_Object, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        // Alternative spawn that decides by chance alone. A random value from 1 to 100 above
        // flt_Special_Normal_Throw_Objects_Ratio_Percent picks any throw sprite; otherwise it
        // picks any special sprite with matching colours. It ignores the target and decoy lists,
        // the countdown and the test parameter.
        go_Throw_Object.GetComponent<Throw_Object_Prefab>().obj_Game_Level = gameObject;
        //
        float flt_temp_Special_Chance_Of_Throw_Object = UnityEngine.Random.Range(1f, 100f);
        //
        if (flt_temp_Special_Chance_Of_Throw_Object > flt_Special_Normal_Throw_Objects_Ratio_Percent) {
            //
            int int_temp_Sprite_Random = UnityEngine.Random.Range(0, Game_Level_Data.ary_Game_Level_Throw_Object_Sprite.Length);
            //
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().
                Configure_Throw_Object(flt_Difficult_Level, Game_Level_Data.ary_Game_Level_Throw_Object_Sprite[int_temp_Sprite_Random], false,
                new Color(0, 0, 0), new Color(0, 0, 0));
            //
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Rotation_Speed_Modifier =      flt_Throw_Object_Rotation_Speed_Modifier;
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Speed_Modifier =               flt_Throw_Object_Speed_Modifier;
            // The modifiers are copied before release, so the object starts with the current
            // freeze and slowdown state.
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().Throw_Object_Start_Release(bol_Set_Manual_Release_Time, flt_Throw_Object_Manual_Release_Time);
            //
        } else {
            //
            int int_temp_Sprite_Random = UnityEngine.Random.Range(0, Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite.Length);
            //
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().
                Configure_Throw_Object(flt_Difficult_Level, Game_Level_Data.ary_Game_Level_Special_Throw_Object_Sprite[int_temp_Sprite_Random], true,
                col_Special_Throw_Object_Grad_Color_1[int_temp_Sprite_Random], col_Special_Throw_Object_Grad_Color_2[int_temp_Sprite_Random]);
            //
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Rotation_Speed_Modifier =      flt_Throw_Object_Rotation_Speed_Modifier;
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().flt_Throw_Object_Speed_Modifier =               flt_Throw_Object_Speed_Modifier;
            // The special branch copies modifiers and releases the object the same way.
            go_Throw_Object.GetComponent<Throw_Object_Prefab>().Throw_Object_Start_Release(bol_Set_Manual_Release_Time, flt_Throw_Object_Manual_Release_Time);
        }
        //
    }
    //
    //
    public void Configure_Throw_Objects_Per_Level_Min_Max() {
        //
        float temp_flt_Max_Throw_Objects_Per_Level_Angle_Radian = (flt_Set_Max_Throw_Objects_Per_Level * Mathf.PI) / 180;
        // Treats flt_Set_Max_Throw_Objects_Per_Level as a slope angle in degrees, converted to
        // radians: tan(angle) times the level, plus the offset. E.g. 45 degrees at level 10 with
        // offset 2 gives 12.
        flt_Max_Throw_Objects_Per_Level =
            ((flt_Difficult_Level) * (Mathf.Tan(temp_flt_Max_Throw_Objects_Per_Level_Angle_Radian)))
            + flt_Max_Throw_Objects_Per_Level_Off_Set;
        // Provisional value only; Set_Throw_Objects_Per_Level replaces it right after in Start.
        int_Throw_Objects_Per_Level =
            Mathf.RoundToInt(flt_Max_Throw_Objects_Per_Level);
        //
        float temp_flt_Min_Throw_Objects_Per_Level_Angle_Radian = (flt_Set_Min_Throw_Objects_Per_Level * Mathf.PI) / 180;
        // The lower line uses its own angle and offset; e.g. 30 degrees at level 10 with offset 0
        // gives about 5.77.
        flt_Min_Throw_Objects_Per_Level =
            ((flt_Difficult_Level) * (Mathf.Tan(temp_flt_Min_Throw_Objects_Per_Level_Angle_Radian)))
            + flt_Min_Throw_Objects_Per_Level_Off_Set;
        //
    }
    //
    public void Set_Throw_Objects_Per_Level() {
        // Draws a float between the min and max lines and rounds it; e.g. min 5.77 and max 12 give
        // a count from 6 to 12.
        int_Throw_Objects_Per_Level = Mathf.RoundToInt(UnityEngine.Random.Range(flt_Min_Throw_Objects_Per_Level, flt_Max_Throw_Objects_Per_Level));
    }
    //
    public void Count_Throw_Object_Prefab() {
        // Counts tagged objects after a short delay instead of at once.
        StartCoroutine(Count_Throw_Object_Prefab_Timer());
    }
    //
    IEnumerator Count_Throw_Object_Prefab_Timer() {
        //
        yield return new WaitForSeconds(0.01f);
        // Waiting 0.01 seconds lets objects destroyed in the current frame disappear before the
        // tag search counts them.
        GameObject[] getCount = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object");
        int_Total_Number_Of_Throw_Object = getCount.Length;
        //
    }
    //
    public void Count_Throw_Object_Prefab_No_Timer() {
        //
        GameObject[] getCount = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object");
        // Counts at once, so objects destroyed earlier in this frame are still included.
        int_Total_Number_Of_Throw_Object = getCount.Length;
        //
    }

    /// <summary>
    /// Spawns the whole opening batch in a single frame, with release delays that grow from object
    /// to object.
    /// </summary>
    public void Set_Init_Start_Number_Of_Throw_Object_Release() {
        if (bol_Init_Start_Number_Of_Throw_Object == true) {
            for (int i = 0; i < int_Throw_Objects_Per_Level; i++) {
                Create_Throw_Object(true, flt_Init_Start_Number_Of_Throw_Object_Release_Time);
                // Delays accumulate; e.g. a start of 1 and random gaps of 0.8 and 1.2 give release
                // times of 1, 1.8 and 3.0.
                flt_Init_Start_Number_Of_Throw_Object_Release_Time =
                    UnityEngine.Random.Range(flt_Init_Start_Number_Of_Throw_Object_Release_Time_Min, flt_Init_Start_Number_Of_Throw_Object_Release_Time_Max)
                        + flt_Init_Start_Number_Of_Throw_Object_Release_Time;
            }
            //
            Count_Throw_Object_Prefab_No_Timer();
            // Clearing the flag makes the batch run only once per level; after that,
            // Update_Regulate_Creation_Of_Throw_Object_Amounts keeps the count topped up.
            bol_Init_Start_Number_Of_Throw_Object = false;
        }
    }

    //
    public void Destroy_All_Throw_Objects() {
        // Finds every object with the throw-object tag and queues each one for destruction; Start
        // and OnDestroy both call this.
        GameObject[] go_PreFab_Throw_Object = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object");
        for (int i = 0; i < go_PreFab_Throw_Object.Length; i++) {
            Destroy(go_PreFab_Throw_Object[i]);
        }
    }

    public void Destroy_Explosion_Object() {
        // Same removal for explosion objects.
        GameObject[] go_Explosion_Objects = GameObject.FindGameObjectsWithTag("Prefab_Explosion_Throw_Object");
        for (int i = 0; i < go_Explosion_Objects.Length; i++) {
            Destroy(go_Explosion_Objects[i]);
        }
    }

    public void Destroy_Shot_Object() {
        // Same removal for shot effects that have not yet timed out.
        GameObject[] go_Shot_Objects = GameObject.FindGameObjectsWithTag("Prefab_Shot_Effect");
        for (int i = 0; i < go_Shot_Objects.Length; i++) {
            Destroy(go_Shot_Objects[i]);
        }
    }

    public void Destroy_Confetti_Object() {
        // Same removal for confetti spawned by a previous win.
        GameObject[] go_PreFab_Confetti_PE = GameObject.FindGameObjectsWithTag("PreFab_Confetti_PE");
        for (int i = 0; i < go_PreFab_Confetti_PE.Length; i++) {
            Destroy(go_PreFab_Confetti_PE[i]);
        }
    }
    //
}

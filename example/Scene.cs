/*
 * Creates every object of the game with Make_Object and Make_UI, sets the tuning fields of the
 * game components directly, and ties buttons to their handlers. Some roots go into public static
 * fields that other code reads, such as go_Wheel in Program.Show. Build resets Host, creates the
 * camera, wheel and each canvas in turn, and makes the Game_Manager object near the end.
 * Components that need the manager are recorded while their canvases are built and receive
 * go_Game_Manager in Build's final lines. The level, thrown item and explosion prefabs nest: each
 * Host.Make_Prefab result is stored in a field of the prefab that contains it.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Builds the game's scene from the real classes of src/ and connects them as the scene file
/// would. Tuning values are plain ones that keep every screen playable.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Public so other code can reach these roots after Build; a second Build call replaces them
    /// with new objects.
    /// </summary>
    public static GameObject go_Game_Manager;
    public static GameObject go_Main_Camera;
    public static GameObject go_Wheel;
    public static GameObject go_Config_Canvas;

    /// <summary>
    /// Every button component built here takes these two colours as its normal and pressed colour.
    /// </summary>
    static readonly Color col_White = new Color(1, 1, 1, 1);
    static readonly Color col_Grey = new Color(0.7f, 0.7f, 0.7f, 1);
    /// <summary>
    /// Holds each Button_Action made by Make_Button_Action until go_Game_Manager exists, when the
    /// loop at the end of Build hands it to all of them.
    /// </summary>
    static readonly List<Button_Action> lst_Button_Actions = new List<Button_Action>();

    public static void Build()
    {
        // The list is static, so clearing it keeps actions from an earlier Build out of this
        // Build's final wiring loop.
        Host.Reset();
        lst_Button_Actions.Clear();

        // Camera, wheel and logger
        go_Main_Camera = Make_Object("Main Camera", null, typeof(Camera), typeof(PostProcessingBehaviour), typeof(FPS));
        // The MainCamera tag is what lets Camera.main, used by Program.Show for item positions and
        // post-processing, find this camera.
        go_Main_Camera.tag = "MainCamera";
        go_Main_Camera.transform.position = new Vector3(0, 0, -10);
        // A fresh profile is attached but the behaviour starts disabled, so Program.Show reports
        // post-processing off and the new profile's saturation until something changes them.
        go_Main_Camera.GetComponent<PostProcessingBehaviour>().profile = new PostProcessingProfile();
        go_Main_Camera.GetComponent<PostProcessingBehaviour>().enabled = false;
        go_Main_Camera.GetComponent<FPS>().bol_Enable_FPS = true;

        go_Wheel = Make_Object("Wheel", null, typeof(Rigidbody), typeof(Renderer), typeof(ExampleWheelController));
        // The wheel gets its own new Material, and Program.Show reads its _MotionAmount value
        // through sharedMaterial.
        go_Wheel.GetComponent<Renderer>().sharedMaterial = new Material(new Shader("Hidden/Wheel Motion"));
        go_Wheel.GetComponent<ExampleWheelController>().acceleration = 1f;
        go_Wheel.GetComponent<ExampleWheelController>().motionVectorRenderer = go_Wheel.GetComponent<Renderer>();
        Make_Object("Debug_Logger", null, typeof(Debug_Logger));

        // Menu canvas
        GameObject go_Menu_Canvas = Make_UI("Menu_Canvas", null, typeof(Canvas));
        GameObject go_Scroll = Make_UI("Level_Scroll", go_Menu_Canvas, typeof(ScrollRect), typeof(HorizontalScrollSnap));
        GameObject go_Scroll_Bar = Make_UI("Level_Scroll_Bar", go_Menu_Canvas, typeof(Scrollbar));
        // Fifty level buttons plus one extra; this array's order is the order handed to
        // Menu_Canvas_Interface and to the rotater wiring at the end.
        Button[] ary_Level_Buttons = new Button[51];
        for (int int_Loop = 0; int_Loop < 51; int_Loop++)
        {
            // Loop 0 gives label "001", object Level_001 and id 0; loop 49 gives Level_050 with id
            // 49; loop 50 gives label "FW", object Fire_Works_Button and id 999.
            string str_Label = int_Loop < 50 ? (int_Loop + 1).ToString("000") : "FW";
            GameObject go_Button = Make_UI(int_Loop < 50 ? "Level_" + str_Label : "Fire_Works_Button", go_Scroll, typeof(Button), typeof(Image), typeof(Button_Rotater));
            Make_UI("Text", go_Button, typeof(Text)).GetComponent<Text>().text = str_Label;
            // Centre is an Image child whose TextMeshPro child "Label" repeats the label, so each
            // level button holds two texts: the legacy Text and the centre label.
            GameObject go_Centre = Make_UI("Centre", go_Button, typeof(Image));
            Button_Rotater obj_Rotater = go_Button.GetComponent<Button_Rotater>();
            obj_Rotater.int_Game_Level_Id = int_Loop < 50 ? int_Loop : 999;
            obj_Rotater.flt_Min_Rotate_Speed_Button = 10;
            obj_Rotater.flt_Max_Rotate_Speed_Button = 30;
            obj_Rotater.Normal_Color = col_White;
            obj_Rotater.Pressed_Color = col_Grey;
            obj_Rotater.img_Centre_Button = go_Centre.GetComponent<Image>();
            obj_Rotater.txt_Centre_Button_Text_Mesh_Pro = Make_Text("Label", go_Centre, str_Label);
            obj_Rotater.flt_Button_Alpha_Value = 0.4f;
            obj_Rotater.flt_Text_Grey_Value = 0.3f;
            obj_Rotater.col_Save_Centre_Button_Colour = col_White;
            ary_Level_Buttons[int_Loop] = go_Button.GetComponent<Button>();
        }
        // Volume has no Button component; Configure_Start_Menu receives this object later through
        // go_Volume_Button.
        GameObject go_Volume = Make_UI("Volume", go_Menu_Canvas, typeof(Image), typeof(Button_Action_Volume));
        Button_Action_Volume obj_Volume = go_Volume.GetComponent<Button_Action_Volume>();
        obj_Volume.Normal_Color = col_White;
        obj_Volume.Pressed_Color = col_Grey;
        obj_Volume.flt_Button_Shrink = 0.9f;
        obj_Volume.spr_Button_Volume_On = new Sprite("Volume_On", 128, 128);
        obj_Volume.spr_Button_Volume_Off = new Sprite("Volume_Off", 128, 128);
        // Make_Button_Action passes the screen id unchanged to Button_Action and records the
        // component so it gets the manager at the end of Build.
        Make_Button_Action("Info", go_Menu_Canvas, 1);
        Make_Button_Action("Purchase", go_Menu_Canvas, 7);
        // Created with no click handler because the config canvas does not exist yet; Config_Open
        // is added as its listener once that canvas is built.
        Button btn_Config = Make_Button("Config", go_Menu_Canvas, null);

        // About canvas
        GameObject go_About_Canvas = Make_UI("About_Canvas", null, typeof(Canvas));
        Make_Text("About_Title", go_About_Canvas, "CREDITS");
        GameObject go_About_Back = Make_UI("About_Back", go_About_Canvas, typeof(Image), typeof(Button_Warp));
        // Button_Warp is not a Button_Action, so it is not in lst_Button_Actions and gets the
        // manager through its own line at the end of Build.
        go_About_Back.GetComponent<Button_Warp>().int_Screen_Id = 2;
        go_About_Back.GetComponent<Button_Warp>().Normal_Color = col_White;
        go_About_Back.GetComponent<Button_Warp>().Pressed_Color = col_Grey;
        go_About_Back.GetComponent<Button_Warp>().flt_Button_Shrink = 0.9f;
        Button[] ary_Links = new Button[10];
        // Link_1 to Link_10 start with no listener; each is bound by reflection to a URL_Link
        // method once Menu_Canvas_Interface exists.
        for (int int_Loop = 0; int_Loop < 10; int_Loop++) ary_Links[int_Loop] = Make_Button("Link_" + (int_Loop + 1), go_About_Canvas, null);

        // Purchase screen
        GameObject go_Purchase_Screen = Make_UI("Purchase_Screen", null, typeof(Canvas));
        GameObject go_Purchase_Panel = Make_UI("Purchase_Panel", go_Purchase_Screen, typeof(Image));
        // The purchase text starts empty and goes to Game_Controller together with the Buy and
        // Restore buttons.
        TextMeshProUGUI txt_Purchase_Text = Make_Text("Purchase_Text", go_Purchase_Panel, "");
        Button btn_Buy = Make_Button("Buy", go_Purchase_Panel, null);
        Button btn_Restore = Make_Button("Restore", go_Purchase_Panel, null);
        Make_Button_Action("Purchase_Back", go_Purchase_Panel, 8);

        // Level canvas
        GameObject go_Level_Canvas = Make_UI("Game_Level_Canvas", null, typeof(Canvas), typeof(Canvas_Game_Level_UI_Container));
        Canvas_Game_Level_UI_Container obj_Container = go_Level_Canvas.GetComponent<Canvas_Game_Level_UI_Container>();
        // The container's fields are filled one by one with background images, icon images and
        // Make_Level_Text texts whose item controller and Animator point back at the text.
        obj_Container.obj_Bullets_Back_Ground_Image = Make_UI("Bullets_Back", go_Level_Canvas, typeof(Image), typeof(Animator));
        obj_Container.obj_Bullets_Amount_Image = Make_UI("Bullets_Image", go_Level_Canvas, typeof(Image));
        obj_Container.txt_MeshPro_Bullets_Amount_Text = Make_Level_Text("Bullets_Text", go_Level_Canvas);
        obj_Container.obj_Time_Left_Back_Ground_Image = Make_UI("Time_Back", go_Level_Canvas, typeof(Image));
        obj_Container.txt_MeshPro_Time_Left_Text = Make_Level_Text("Time_Text", go_Level_Canvas);
        obj_Container.txt_MeshPro_Time_Left_Text_Colon = Make_Text("Time_Colon", go_Level_Canvas, ":");
        obj_Container.col_Time_Left_Set_To_Red = new Color(1, 0, 0, 1);
        obj_Container.obj_Three_Strikes_Back_Ground_Image = Make_UI("Strikes_Back", go_Level_Canvas, typeof(Image), typeof(Animator));
        obj_Container.txt_MeshPro_Three_Strikes_Text = Make_Level_Text("Strikes_Text", go_Level_Canvas);
        obj_Container.flt_Three_Strikes_Remove_Delay = 0.5f;
        obj_Container.obj_Collect_Item_Container_Back_Ground_Image_1 = Make_UI("Item_Back_1", go_Level_Canvas, typeof(Image), typeof(Animator));
        obj_Container.obj_Collect_Item_Container_Image_1 = Make_UI("Item_Image_1", go_Level_Canvas, typeof(Image));
        obj_Container.txt_MeshPro_Collect_Item_Container_Text_1 = Make_Level_Text("Item_Left_1", go_Level_Canvas);
        obj_Container.txt_MeshPro_Collect_Item_Container_Text_1_A = Make_Level_Text("Item_Hit_1", go_Level_Canvas);
        obj_Container.obj_Collect_Item_Container_Back_Ground_Image_2 = Make_UI("Item_Back_2", go_Level_Canvas, typeof(Image), typeof(Animator));
        obj_Container.obj_Collect_Item_Container_Image_2 = Make_UI("Item_Image_2", go_Level_Canvas, typeof(Image));
        obj_Container.txt_MeshPro_Collect_Item_Container_Text_2 = Make_Level_Text("Item_Left_2", go_Level_Canvas);
        obj_Container.txt_MeshPro_Collect_Item_Container_Text_2_A = Make_Level_Text("Item_Hit_2", go_Level_Canvas);
        obj_Container.obj_Collect_Item_Container_Back_Ground_Image_3 = Make_UI("Item_Back_3", go_Level_Canvas, typeof(Image), typeof(Animator));
        obj_Container.obj_Collect_Item_Container_Image_3 = Make_UI("Item_Image_3", go_Level_Canvas, typeof(Image));
        obj_Container.txt_MeshPro_Collect_Item_Container_Text_3 = Make_Level_Text("Item_Left_3", go_Level_Canvas);
        obj_Container.txt_MeshPro_Collect_Item_Container_Text_3_A = Make_Level_Text("Item_Hit_3", go_Level_Canvas);
        // The fourth item slot differs from the first three: its background has no Animator, its
        // count is a plain Make_Text without an item controller, and it has no second "_A" text.
        obj_Container.obj_Collect_Item_Container_Back_Ground_Image_4 = Make_UI("Item_Back_4", go_Level_Canvas, typeof(Image));
        obj_Container.obj_Collect_Item_Container_Image_4 = Make_UI("Item_Image_4", go_Level_Canvas, typeof(Image));
        obj_Container.txt_MeshPro_Collect_Item_Container_Text_4 = Make_Text("Item_Left_4", go_Level_Canvas, "");
        // Make_Button_Action adds no Button, so one is added here; Game_Controller later reads it
        // through btn_Back_Button_Game_Level.
        GameObject go_Level_Back = Make_Button_Action("Level_Back", go_Level_Canvas, 5);
        go_Level_Back.AddComponent<Button>();
        Make_Button_Action("Level_Menu", go_Level_Canvas, 3);
        GameObject go_Ready_Set_Go = Make_UI("Ready_Set_Go", go_Level_Canvas, typeof(Image), typeof(Animator));
        go_Ready_Set_Go.GetComponent<Image>().sprite = new Sprite("Ready_Set_Go", 1024, 512);

        // Level start canvas
        GameObject go_Level_Start_Canvas = Make_UI("Game_Level_Start_Canvas", null, typeof(Canvas), typeof(Canvas_Game_Level_Start));
        Canvas_Game_Level_Start obj_Level_Start = go_Level_Start_Canvas.GetComponent<Canvas_Game_Level_Start>();
        // The Start button calls the level start canvas's own handler directly, not a method on
        // the game manager.
        obj_Level_Start.btn_Start_Button = Make_Button("Start", go_Level_Start_Canvas, obj_Level_Start.OnClick_Start_Game_Level);
        TextMeshProUGUI txt_Level_Start_Text = Make_Text("Start_Text", go_Level_Start_Canvas, "");

        // Pause canvas
        GameObject go_Pause_Canvas = Make_UI("Pause_Canvas", null, typeof(Canvas));
        Make_Text("Pause_Text", go_Pause_Canvas, "PAUSED");
        // Pause_Yes and Pause_No receive their Button components only when Game_Controller's
        // fields are set later in Build.
        GameObject go_Pause_Yes = Make_Button_Action("Pause_Yes", go_Pause_Canvas, -3);
        GameObject go_Pause_No = Make_Button_Action("Pause_No", go_Pause_Canvas, -2);

        // Level finish canvas
        GameObject go_Finish_Canvas = Make_UI("Game_Level_Finish_Canvas", null, typeof(Canvas));
        GameObject go_Finished_Complete = Make_UI("Finished_Complete", go_Finish_Canvas, typeof(Image));
        Image img_Finish_Scroll = Make_UI("Finish_Scroll", go_Finish_Canvas, typeof(Image)).GetComponent<Image>();
        Image img_End_Item = Make_UI("End_Item", go_Finish_Canvas, typeof(Image)).GetComponent<Image>();
        TextMeshProUGUI txt_End_Header = Make_Text("End_Header", go_Finish_Canvas, "");
        TextMeshProUGUI txt_End_Completed = Make_Text("End_Completed", go_Finish_Canvas, "");
        // Level_End gets its listener, Switch_Screens(6), at the end of Build once Game_Controller
        // exists.
        Button btn_Level_End = Make_Button("Level_End", go_Finish_Canvas, null);

        // Final screen, its background and the fireworks
        GameObject go_Final_Screen = Make_UI("Final_Screen", null, typeof(Canvas), typeof(Canvas_Finish_Screen));
        Canvas_Finish_Screen obj_Finish_Screen = go_Final_Screen.GetComponent<Canvas_Finish_Screen>();
        obj_Finish_Screen.flt_Finish_Screen_Button_Start_time = 3f;
        obj_Finish_Screen.btn_Finish_Screen_Button = Make_Button("Final_Button", go_Final_Screen, null);
        // Passing Animator through Make_Text puts it on the text's own object; the clip below
        // turns that object's localEulerAngles.y from 0 at 0 s to 360 at 2.5 s.
        obj_Finish_Screen.txt_MeshPro_Finish_Screen_Text = Make_Text("Final_Text", go_Final_Screen, "ALL LEVELS\nCOMPLETED", typeof(Animator));
        obj_Finish_Screen.txt_MeshPro_Finish_Screen_Text.GetComponent<Animator>().AddState("Final_Text_Turn",
            Make_Clip(typeof(Transform), "localEulerAngles.y", 0, 0, 2.5f, 360));
        // Final_Back_Ground has no parent and no Canvas, so Program.Show never lists it as a
        // screen; Game_Controller reaches it through Finish_Screen_Back_Ground_Image.
        GameObject go_Final_Back_Ground = Make_UI("Final_Back_Ground", null, typeof(Image));
        GameObject go_Fire_Works = Make_Object("Fire_Works_Controller", null, typeof(Fire_Works_Controller));
        Fire_Works_Controller obj_Fire_Works = go_Fire_Works.GetComponent<Fire_Works_Controller>();
        // One rocket module is given, while ps_Particle_System_Group gets three null slots, the
        // same count as the three x ranges set below; the colour list holds four colours.
        obj_Fire_Works.ps_Particle_System_Modules = new[] { Make_Fire_Work_Module() };
        obj_Fire_Works.ps_Particle_System_Group = new ParticleSystem[3];
        obj_Fire_Works.ary_FW_Colors_Items_List = new[] { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 0) };
        obj_Fire_Works.flt_Percent_Single_Colors = 30;
        obj_Fire_Works.flt_Percent_Two_Colors = 60;
        obj_Fire_Works.int_Total_Num_Of_Gradient_Colors = 3;
        // The size curve runs from 1 at time 0 to 0 at time 1.
        obj_Fire_Works.ac_Particle_System_Size_Over_Life_Modules = new[] { new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0)) };
        obj_Fire_Works.vec2_Max_Left_Right_X = new[] { new Vector2(-8, -4), new Vector2(-2, 2), new Vector2(4, 8) };

        // Config canvas: a button for each of its public methods
        go_Config_Canvas = Make_UI("Config_Canvas", null, typeof(Canvas), typeof(CANVAS_CONFIG));
        CANVAS_CONFIG obj_Config = go_Config_Canvas.GetComponent<CANVAS_CONFIG>();
        // The config component gets a reference to its own canvas object as well as to the seven
        // legacy Text fields below.
        obj_Config.Canvas_Config = go_Config_Canvas;
        obj_Config.txt_Sp_Base = Make_Legacy_Text("Speed_Base", go_Config_Canvas);
        obj_Config.txt_Sp_Min = Make_Legacy_Text("Speed_Min", go_Config_Canvas);
        obj_Config.txt_Sp_Max = Make_Legacy_Text("Speed_Max", go_Config_Canvas);
        obj_Config.txt_Toggle_Left_Bullets = Make_Legacy_Text("Toggle_Name", go_Config_Canvas);
        obj_Config.txt_B_Left_1 = Make_Legacy_Text("Count_1", go_Config_Canvas);
        obj_Config.txt_B_Left_2 = Make_Legacy_Text("Count_2", go_Config_Canvas);
        obj_Config.txt_B_Left_3 = Make_Legacy_Text("Count_3", go_Config_Canvas);
        // Each listed method gets a button named after it, so "tap Reset_Config" in Program
        // reaches obj_Config.Reset_Config; Method.Name is the plain C# name of the delegate's
        // target method.
        foreach (UnityAction act_Method in new UnityAction[] {
            obj_Config.Text_Speed_Up, obj_Config.Text_Speed_Dn, obj_Config.Text_Speed_Up_Min, obj_Config.Text_Speed_Dn_Min,
            obj_Config.Text_Speed_Up_Max, obj_Config.Text_Speed_Dn_Max, obj_Config.Toggle_LB_Name_Val,
            obj_Config.Text_LB_1_Up, obj_Config.Text_LB_1_Dn, obj_Config.Text_LB_2_Up, obj_Config.Text_LB_2_Dn,
            obj_Config.Text_LB_3_Up, obj_Config.Text_LB_3_Dn, obj_Config.Reset_Config, obj_Config.Config_Back })
            Make_Button(act_Method.Method.Name, go_Config_Canvas, act_Method);
        btn_Config.onClick.AddListener(obj_Config.Config_Open);

        // Fader canvas
        GameObject go_Fader_Canvas = Make_UI("Fader_Canvas", null, typeof(Canvas));
        Image img_Fader = Make_UI("Fader_Image", go_Fader_Canvas, typeof(Image)).GetComponent<Image>();

        // Game manager, made last so that the canvases' Start runs first
        go_Game_Manager = Make_Object("Game_Manager", null, typeof(AudioSource), typeof(Sound_Manager), typeof(Menu_Canvas_Interface),
            typeof(Game_Controller), typeof(Configure_Start_Menu), typeof(AD_Manager), typeof(IAPurchace), typeof(Animator));
        // All eight manager components share the Game_Manager object, so Sound_Manager,
        // Game_Controller and the rest can reach one another on it; the clips below are plain
        // named ones.
        Sound_Manager obj_Sound = go_Game_Manager.GetComponent<Sound_Manager>();
        obj_Sound.ac_Button_Click_Menu = new AudioClip("Button_Click_Menu");
        obj_Sound.ac_Button_Click_Levels = new AudioClip("Button_Click_Levels");
        obj_Sound.ac_Shot_Levels = new AudioClip("Shot");
        obj_Sound.ac_Expolsion = new AudioClip("Expolsion");
        obj_Sound.ac_Celebration = new AudioClip("Celebration");

        Menu_Canvas_Interface obj_Menu = go_Game_Manager.GetComponent<Menu_Canvas_Interface>();
        obj_Menu.sr_level_Menu_Scroll_Rect = go_Scroll.GetComponent<ScrollRect>();
        obj_Menu.sr_level_Menu_Scroll_Bar = go_Scroll_Bar.GetComponent<Scrollbar>();
        obj_Menu.HZ = go_Scroll.GetComponent<HorizontalScrollSnap>();
        obj_Menu.CA = go_Menu_Canvas.GetComponent<Canvas>();
        // The full array of 51 buttons is passed, the extra FW button last after the 50 level
        // buttons.
        obj_Menu.Menu_Level_Button_Array = ary_Level_Buttons;
        for (int int_Loop = 0; int_Loop < 10; int_Loop++)
        {
            // GetMethod looks up public URL_Link_1 to URL_Link_10 by name; loop 0 binds Link_1 to
            // URL_Link_1. If a name has no public method, GetMethod returns null and
            // CreateDelegate throws, ending Build.
            var mi_Link = typeof(Menu_Canvas_Interface).GetMethod("URL_Link_" + (int_Loop + 1));
            ary_Links[int_Loop].onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), obj_Menu, mi_Link));
        }

        Configure_Start_Menu obj_Start_Menu = go_Game_Manager.GetComponent<Configure_Start_Menu>();
        // Matches the 50 level buttons and the 50 Level_Data_Game entries made in this file.
        obj_Start_Menu.int_Max_Levels = 50;
        obj_Start_Menu.go_Volume_Button = go_Volume;

        AD_Manager obj_Ads = go_Game_Manager.GetComponent<AD_Manager>();
        obj_Ads.str_AD_ID_Andriod = "example-app";
        obj_Ads.str_Banner_Unit_Ad_Andriod = "example-banner";
        obj_Ads.str_Full_Screen_Unit_Ad_Andriod = "example-interstitial";
        // Buy calls BuyNonConsumable directly, and the same button also goes to Game_Controller as
        // btn_Purchase_Button.
        btn_Buy.onClick.AddListener(go_Game_Manager.GetComponent<IAPurchace>().BuyNonConsumable);

        Game_Controller obj_Controller = go_Game_Manager.GetComponent<Game_Controller>();
        obj_Controller.go_Main_Camera = go_Main_Camera;
        obj_Controller.go_Menu_Canvas = go_Menu_Canvas;
        obj_Controller.go_About_Canvas = go_About_Canvas;
        obj_Controller.go_Purchase_Screen = go_Purchase_Screen;
        obj_Controller.go_Purchase_Panel = go_Purchase_Panel;
        obj_Controller.spt_Purchase_Screen_Blue = new Sprite("Purchase_Blue", 1024, 512);
        obj_Controller.spt_Purchase_Screen_Green = new Sprite("Purchase_Green", 1024, 512);
        obj_Controller.txt_Purchase_Screen_Text_Purchase = txt_Purchase_Text;
        obj_Controller.btn_Purchase_Button = btn_Buy;
        obj_Controller.btn_Restore_Button = btn_Restore;
        obj_Controller.go_Game_Level_Canvas = go_Level_Canvas;
        obj_Controller.go_Game_Level_Pause_Canvas = go_Pause_Canvas;
        obj_Controller.go_Final_Screen = go_Final_Screen;
        obj_Controller.go_Fire_Works_Controller = go_Fire_Works;
        // AddComponent returns the new Button, so each of these lines both adds the pause button's
        // Button and stores it in Game_Controller.
        obj_Controller.btn_Level_Pause_Button_Yes = go_Pause_Yes.AddComponent<Button>();
        obj_Controller.btn_Level_Pause_Button_No = go_Pause_No.AddComponent<Button>();
        obj_Controller.img_Ready_Set_Go = go_Ready_Set_Go.GetComponent<Image>();
        obj_Controller.btn_Back_Button_Game_Level = go_Level_Back.GetComponent<Button>();
        obj_Controller.go_Game_Level_Start_Canvas = go_Level_Start_Canvas;
        obj_Controller.txt_MeshPro_Game_Level_Start_Text = txt_Level_Start_Text;
        obj_Controller.go_Game_Level_Finish_Canvas = go_Finish_Canvas;
        obj_Controller.Finish_Screen_Back_Ground_Image = go_Final_Back_Ground;
        obj_Controller.img_Image_Game_Level_Finish_Scroll = img_Finish_Scroll;
        obj_Controller.img_Image_Item_Game_End_Completed = img_End_Item;
        obj_Controller.btn_UI_Canvas_Level_End = btn_Level_End;
        obj_Controller.spr_Game_Level_Finished_Complete = go_Finished_Complete;
        obj_Controller.txt_Mesh_Pro_End_Text_Header = txt_End_Header;
        obj_Controller.txt_MeshPro_End_Text_Completed = txt_End_Completed;
        // Making the level prefab also makes the thrown item and explosion prefabs that it refers
        // to.
        obj_Controller.PreFab_Game_Level = Make_Level_Prefab();
        obj_Controller.Game_Level_Array = Make_Level_Data();
        obj_Controller.go_Fader_Canvas = go_Fader_Canvas;
        obj_Controller.img_Fader_Image = img_Fader;
        obj_Controller.ani_Fader_Animator = go_Game_Manager.GetComponent<Animator>();
        // The fader clip drives Game_Controller.flt_Fader_Speed from 0 at 0 s to 1 at 0.5 s; the
        // Animator is left disabled, so the curve moves only once something enables it.
        obj_Controller.ani_Fader_Animator.AddState("Animation_Fader", Make_Clip(typeof(Game_Controller), "flt_Fader_Speed", 0, 0, 0.5f, 1));
        obj_Controller.ani_Fader_Animator.enabled = false;
        obj_Controller.CONFIG_TEST = go_Config_Canvas;
        // The lambdas capture obj_Controller, so these two buttons call Switch_Screens with the
        // fixed ids 6 and 10.
        btn_Level_End.onClick.AddListener(() => obj_Controller.Switch_Screens(6));
        obj_Finish_Screen.btn_Finish_Screen_Button.onClick.AddListener(() => obj_Controller.Switch_Screens(10));

        // The manager now exists and is handed to the 51 rotaters, every recorded Button_Action,
        // the volume button, the about back button and the fire works controller.
        foreach (Button_Rotater obj_Rotater in Array.ConvertAll(ary_Level_Buttons, btn => btn.GetComponent<Button_Rotater>())) obj_Rotater.obj_Game_Manager = go_Game_Manager;
        foreach (Button_Action obj_Action in lst_Button_Actions) obj_Action.obj_Game_Manager = go_Game_Manager;
        obj_Volume.obj_Game_Manager = go_Game_Manager;
        go_About_Back.GetComponent<Button_Warp>().obj_Game_Manager = go_Game_Manager;
        obj_Fire_Works.go_Game_Manager = go_Game_Manager;
    }

    // The level, with the prefabs it makes
    static GameObject Make_Level_Prefab()
    {
        GameObject go_Level = Make_Object("Game_Level", null, typeof(Game_Level), typeof(Animator));
        // The level prefab is tagged obj_Game_Level and gets a SpriteRenderer child, Level_Image.
        go_Level.tag = "obj_Game_Level";
        Make_Object("Level_Image", go_Level, typeof(SpriteRenderer));
        Animator ani_Level = go_Level.GetComponent<Animator>();
        // Make_Clip reads its keys as pairs, so (0, 1, 2, 0) means 1 at 0 s and 0 at 2 s. The next
        // line adds the same shape for flt_Game_UI_Items_Disappear_Speed, so both fields fall
        // together, and the Animator stays disabled.
        AnimationClip ac_Post = Make_Clip(typeof(Game_Level), "flt_Saturation_Speed", 0, 1, 2f, 0);
        ac_Post.SetCurve("", typeof(Game_Level), "flt_Game_UI_Items_Disappear_Speed", new AnimationCurve(new Keyframe(0, 1), new Keyframe(2f, 0)));
        ani_Level.AddState("Animation_Post_Processing", ac_Post);
        ani_Level.enabled = false;

        // Each min and max pair below has its min no greater than its max. For example, 5 to 10
        // special thrown objects, 3 to 5 items for group 1 and release times from 0.5 to 1.5.
        Game_Level obj_Level = go_Level.GetComponent<Game_Level>();
        obj_Level.flt_Shoot_Game_Level_X_Boundary_Left = -10;
        obj_Level.flt_Shoot_Game_Level_X_Boundary_Right = 10;
        obj_Level.flt_Back_Button_Game_Level_X_Boundary = -9;
        obj_Level.flt_Back_Button_Game_Level_Y_Boundary = -4;
        obj_Level.flt_Stop_Finish_Button_Complete_Level_Time = 2f;
        obj_Level.flt_Start_Confetti_Time = 0.5f;
        obj_Level.PreFab_Confetti_PE = Make_Prefab("Confetti", "PreFab_Confetti_PE", typeof(Prefab_Confetti_PE), typeof(ParticleSystem));
        obj_Level.ani_Saturation_Post_Process_Animator = ani_Level;
        obj_Level.flt_Saturation_Speed = 1;
        obj_Level.flt_Focal_Speed = 50;
        obj_Level.flt_Game_UI_Items_Disappear_Speed = 1;
        obj_Level.int_Max_Life = 3;
        obj_Level.flt_Selected_Throw_Objects_Ratio_Percent = 30;
        obj_Level.int_Special_Throw_Objects_Count_Min = 5;
        obj_Level.int_Special_Throw_Objects_Count_Max = 10;
        obj_Level.PreFab_Throw_Object = Make_Throw_Object_Prefab();
        obj_Level.flt_Set_Max_Throw_Objects_Per_Level = 2;
        obj_Level.flt_Max_Throw_Objects_Per_Level_Off_Set = 3;
        obj_Level.flt_Set_Min_Throw_Objects_Per_Level = 2;
        obj_Level.flt_Min_Throw_Objects_Per_Level_Off_Set = 2;
        obj_Level.flt_Init_Start_Number_Of_Throw_Object_Release_Time = 0.5f;
        obj_Level.flt_Init_Start_Number_Of_Throw_Object_Release_Time_Min = 0.5f;
        obj_Level.flt_Init_Start_Number_Of_Throw_Object_Release_Time_Max = 1.5f;
        obj_Level.int_Throw_Objects_To_Collect_Min_Group_Of_1 = 3;
        obj_Level.int_Throw_Objects_To_Collect_Max_Group_Of_1 = 5;
        obj_Level.int_Throw_Objects_To_Collect_Min_Group_Of_2 = 3;
        obj_Level.int_Throw_Objects_To_Collect_Max_Group_Of_2 = 4;
        obj_Level.int_Throw_Objects_To_Collect_Min_Group_Of_3 = 2;
        obj_Level.int_Throw_Objects_To_Collect_Max_Group_Of_3 = 4;
        obj_Level.int_Special_Bullets = 3;
        obj_Level.flt_Special_Normal_Throw_Objects_Ratio_Percent = 10;
        obj_Level.flt_Special_Throw_Object_Stop_Rotation_Timer = 5;
        obj_Level.flt_Special_Throw_Object_Stop_Speed_Timer = 5;
        obj_Level.col_Special_Throw_Object_Grad_Color_1 = new[] { new Color(1, 0, 0), new Color(1, 1, 0), new Color(0, 1, 0), new Color(0, 1, 1), new Color(0, 0, 1) };
        obj_Level.col_Special_Throw_Object_Grad_Color_2 = new[] { new Color(1, 1, 1), new Color(1, 1, 1), new Color(1, 1, 1), new Color(1, 1, 1), new Color(1, 1, 1) };
        obj_Level.PreFab_PE_Shot_Effect = Make_Prefab("Shot_Effect", "Prefab_Shot_Effect", typeof(ParticleSystem));
        obj_Level.flt_PE_Shot_Effect_Destory_Time = 0.5f;
        obj_Level.flt_Purchase_Percent_Extra_Bullets = 20;
        obj_Level.flt_Purchase_Percent_Extra_Throw_Objects = 20;
        obj_Level.flt_Purchase_Percent_Extra_Special_Throw_Objects = 20;
        obj_Level.int_Extra_Bullets_Purchase_1 = 3;
        obj_Level.int_Extra_Bullets_Purchase_2 = 4;
        obj_Level.int_Extra_Bullets_Purchase_3 = 5;
        obj_Level.int_Extra_Throw_Object_Selected_Left_Purchase_1 = 2;
        obj_Level.int_Extra_Throw_Object_Selected_Left_Purchase_2 = 3;
        obj_Level.int_Extra_Throw_Object_Selected_Left_Purchase_3 = 4;
        // The value Host.Make_Prefab returns, not go_Level itself, becomes
        // Game_Controller.PreFab_Game_Level.
        return Host.Make_Prefab(go_Level);
    }

    static GameObject Make_Throw_Object_Prefab()
    {
        GameObject go_Item = Make_Object("Throw_Object", null, typeof(Throw_Object_Prefab), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Animator));
        // Program.Show finds thrown items by this exact tag, so a different tag would drop them
        // from the show output.
        go_Item.tag = "PreFab_Throw_Object";
        Throw_Object_Prefab obj_Item = go_Item.GetComponent<Throw_Object_Prefab>();
        // Points A and C lie on y = 0, 22 units apart from -11 to 11, the same as
        // flt_Screen_Width_Size below.
        obj_Item.vec2_Point_A = new Vector2(-11, 0);
        obj_Item.vec2_Point_C = new Vector2(11, 0);
        obj_Item.flt_Curve_Input_Time = 0.5f;
        obj_Item.ani_Throw_Object_Animator = go_Item.GetComponent<Animator>();
        // Glow is a child particle system with its own renderer, kept in pe_Throw_Object.
        obj_Item.pe_Throw_Object = Make_Object("Glow", go_Item, typeof(ParticleSystem), typeof(ParticleSystemRenderer)).GetComponent<ParticleSystem>();
        obj_Item.pe_Special_Throw_Object_Start_Size = 1;
        obj_Item.pe_Special_Throw_Object_Start_Life_Time = 1;
        obj_Item.pe_Special_Throw_Object_Radius = 0.5f;
        // Each thrown item prefab holds the explosion prefab built next, so that prefab is made
        // before this one is registered.
        obj_Item.PreFab_Throw_Object_Explosion = Make_Explosion_Prefab();
        obj_Item.flt_Throw_Object_Start_Release_Time_Min = 0.2f;
        obj_Item.flt_Throw_Object_Start_Release_Time_Max = 1f;
        obj_Item.flt_Throw_Object_Rotation_Speed_Base = 30;
        obj_Item.flt_Throw_Object_Rotation_Speed_Max_Max = 60;
        obj_Item.flt_Throw_Object_Rotation_Speed_Min_Max = 20;
        obj_Item.flt_Throw_Object_Speed_Base = 0.25f;
        obj_Item.flt_Throw_Object_Speed_Max_Max = 0.15f;
        obj_Item.flt_Throw_Object_Speed_Min_Max = 0.05f;
        obj_Item.flt_Throw_Object_From_To_Base_Start = 10;
        obj_Item.flt_Throw_Object_Mid_Point_Offset_Base_Start = 10;
        obj_Item.flt_Throw_Object_Max_Arc_Base_Start = 10;
        obj_Item.flt_Throw_Object_Distance_Angle_Addition = 1;
        obj_Item.flt_Throw_Object_Distance_Pos_1 = 5;
        obj_Item.flt_Throw_Object_Distance_Pos_2 = 4;
        obj_Item.flt_Throw_Object_Distance_Pos_3 = 3;
        obj_Item.flt_Throw_Object_Distance_Pos_4 = 2;
        obj_Item.flt_Throw_Object_Distance_Pos_5 = 1;
        obj_Item.flt_Screen_Width_Size = 22;
        obj_Item.flt_Screen_Height_Size = 10;
        return Host.Make_Prefab(go_Item);
    }

    static GameObject Make_Explosion_Prefab()
    {
        GameObject go_Explosion = Make_Object("Explosion", null, typeof(Explosion_Throw_Object), typeof(SpriteRenderer));
        go_Explosion.tag = "Prefab_Explosion_Throw_Object";
        Explosion_Throw_Object obj_Explosion = go_Explosion.GetComponent<Explosion_Throw_Object>();
        obj_Explosion.spt_Exp_Cross_Image = new Sprite("Cross", 256, 256);
        // The cross sprite goes both into the component's field and onto the SpriteRenderer, so
        // the renderer shows it as soon as the explosion exists.
        go_Explosion.GetComponent<SpriteRenderer>().sprite = obj_Explosion.spt_Exp_Cross_Image;
        obj_Explosion.flt_Exp_Cross_Image_Time_Alive = 0.8f;
        // Five child particle systems, each with its own renderer from Make_Child_System, fill the
        // explosion's particle fields.
        obj_Explosion.pe_Ex_Comp_Main_A = Make_Child_System("Main_A", go_Explosion);
        obj_Explosion.pe_Ex_Comp_Main_B = Make_Child_System("Main_B", go_Explosion);
        obj_Explosion.pe_Ex_Comp_Secondary = Make_Child_System("Secondary", go_Explosion);
        obj_Explosion.pe_Ex_Smoke = Make_Child_System("Smoke", go_Explosion);
        obj_Explosion.pe_Ex_Message = Make_Child_System("Message", go_Explosion);
        obj_Explosion.flt_Start_Size_Min = 0.5f;
        obj_Explosion.flt_Start_Size_Max = 1.5f;
        obj_Explosion.flt_Start_Lifetime_Min = 0.5f;
        obj_Explosion.flt_Start_Lifetime_Max = 1f;
        obj_Explosion.flt_Start_Speed_Min = 2;
        obj_Explosion.flt_Start_Speed_Max = 5;
        obj_Explosion.flt_Radius = 0.5f;
        obj_Explosion.flt_Explosion_Throw_Object_Time_Alive = 1f;
        obj_Explosion.flt_Start_Size_Smoke_Min = 1;
        obj_Explosion.flt_Start_Size_Smoke_Max = 2;
        obj_Explosion.flt_Message_Start_Size = 2;
        obj_Explosion.flt_Explosion_Throw_Object_Message_Time_Alive = 1.5f;
        obj_Explosion.col_Throw_Object_Message_Color = new[] { new Color(1, 0, 0), new Color(1, 1, 0), new Color(0, 1, 0), new Color(0, 1, 1), new Color(0, 0, 1) };
        Shader shd_Particles = new Shader("Particles/Additive");
        // Array.ConvertAll over a zeroed int array of the wanted length calls the lambda once per
        // slot, so Make_Materials(3) yields three separate Material objects on one shared shader;
        // the int values are ignored.
        Func<int, Material[]> Make_Materials = int_Count => Array.ConvertAll(new int[int_Count], int_Unused => new Material(shd_Particles));
        obj_Explosion.ary_Ex_Message_Mat = Make_Materials(5);
        obj_Explosion.mat_pe_Material_arry_1 = Make_Materials(3);
        obj_Explosion.mat_pe_Material_arry_2 = Make_Materials(3);
        obj_Explosion.mat_pe_Material_arry_3 = Make_Materials(3);
        obj_Explosion.mat_pe_Material_arry_4 = Make_Materials(3);
        // The attributes field gets an empty array, not null, so it holds zero entries.
        obj_Explosion.arr_Throw_Object_PE_Attributes = new Explosion_Throw_Object.Throw_Object_PE_Attributes[0];
        return Host.Make_Prefab(go_Explosion);
    }

    /// <summary>A rocket whose third sub-emitter, the burst, goes off when the rocket's particles die.</summary>
    static ParticleSystem Make_Fire_Work_Module()
    {
        GameObject go_Module = Make_Object("Fire_Work_Module", null, typeof(ParticleSystem), typeof(FireWorks_Local), typeof(AudioSource));
        go_Module.GetComponent<FireWorks_Local>().ac_FireWorks_Explosion = new AudioClip("Fire_Works_Explosion");
        ParticleSystem ps_Rocket = go_Module.GetComponent<ParticleSystem>();
        // MainModule is a struct, but in Unity it writes through to its particle system, so
        // setting startLifetime on this local copy changes the rocket itself.
        var main_Rocket = ps_Rocket.main;
        main_Rocket.startLifetime = 1.5f;
        // Sub-emitters go in by index: Trail at 0 and Sparks at 1 fire at birth, and Burst at 2
        // fires when the rocket's 1.5 s particles die; burst particles then last 2 s.
        ps_Rocket.subEmitters.AddSubEmitter(Make_Child_System("Trail", go_Module), ParticleSystemSubEmitterType.Birth);
        ps_Rocket.subEmitters.AddSubEmitter(Make_Child_System("Sparks", go_Module), ParticleSystemSubEmitterType.Birth);
        ParticleSystem ps_Burst = Make_Child_System("Burst", go_Module);
        var main_Burst = ps_Burst.main;
        main_Burst.startLifetime = 2f;
        ps_Rocket.subEmitters.AddSubEmitter(ps_Burst, ParticleSystemSubEmitterType.Death);
        // The result of Host.Make_Prefab is not kept; what this method returns is the rocket
        // system on go_Module itself.
        Host.Make_Prefab(go_Module);
        return ps_Rocket;
    }

    static Level_Data_Game[] Make_Level_Data()
    {
        Sprite[] ary_Specials = new Sprite[5];
        // The special sprites S001 to S005 are made once, and this one array is given to every
        // level, so a change to one level's array shows in all 50.
        for (int int_Loop = 0; int_Loop < 5; int_Loop++) ary_Specials[int_Loop] = new Sprite("S00" + (int_Loop + 1), 200, 200);
        Level_Data_Game[] ary_Levels = new Level_Data_Game[50];
        for (int int_Level = 0; int_Level < 50; int_Level++)
        {
            Level_Data_Game obj_Data = new Level_Data_Game();
            // Level index 0 gives Level_Data_001, image Level_Image_001 and thrown item sprites
            // L001_A to L001_F; index 49 gives the 050 names.
            obj_Data.name = "Level_Data_" + (int_Level + 1).ToString("000");
            obj_Data.spt_Game_Image = new Sprite("Level_Image_" + (int_Level + 1).ToString("000"), 1024, 1024);
            obj_Data.col_Start_Level_UI_Back_Ground = new Color(0, 0, 0.5f, 0.8f);
            obj_Data.col_Start_Level_READY_SET_GO = new Color(1, 1, 0, 1);
            obj_Data.col_Start_Level_Start_Level_X = new Color(1, 1, 1, 1);
            obj_Data.col_Start_Level_UI_Text = new Color(1, 1, 1, 1);
            obj_Data.ary_Game_Level_Throw_Object_Sprite = new Sprite[6];
            for (int int_Loop = 0; int_Loop < 6; int_Loop++)
                obj_Data.ary_Game_Level_Throw_Object_Sprite[int_Loop] = new Sprite("L" + (int_Level + 1).ToString("000") + "_" + (char)('A' + int_Loop), 200, 200);
            obj_Data.ary_Game_Level_Special_Throw_Object_Sprite = ary_Specials;
            // Every level gets the same counts: 10 bullets, 120 time left, and the red threshold
            // at 10.
            obj_Data.int_Bullets = 10;
            obj_Data.int_Time_Left = 120;
            obj_Data.int_Time_Left_Set_To_Red = 10;
            ary_Levels[int_Level] = obj_Data;
        }
        return ary_Levels;
    }

    // Helpers
    static GameObject Make_Object(string str_Name, GameObject go_Parent, params Type[] ary_Types)
    {
        GameObject go_New = new GameObject(str_Name, ary_Types);
        // With no parent the object stays at the root, which is what makes an object with a Canvas
        // count as a screen in Program.Show.
        if (go_Parent != null) go_New.transform.parent = go_Parent.transform;
        return go_New;
    }

    static GameObject Make_UI(string str_Name, GameObject go_Parent, params Type[] ary_Types)
    {
        // RectTransform is appended after the requested types, so every UI object gets one. For
        // example, Make_Text with Animator asks for Animator, TextMeshProUGUI and RectTransform in
        // that order.
        List<Type> lst_Types = new List<Type>(ary_Types) { typeof(RectTransform) };
        return Make_Object(str_Name, go_Parent, lst_Types.ToArray());
    }

    static GameObject Make_Prefab(string str_Name, string str_Tag, params Type[] ary_Types)
    {
        GameObject go_Prefab = Make_Object(str_Name, null, ary_Types);
        // The tag is set before the object is handed to Host.Make_Prefab.
        go_Prefab.tag = str_Tag;
        return Host.Make_Prefab(go_Prefab);
    }

    static ParticleSystem Make_Child_System(string str_Name, GameObject go_Parent) =>
        Make_Object(str_Name, go_Parent, typeof(ParticleSystem), typeof(ParticleSystemRenderer)).GetComponent<ParticleSystem>();

    static TextMeshProUGUI Make_Text(string str_Name, GameObject go_Parent, string str_Text, params Type[] ary_Types)
    {
        // TextMeshProUGUI is appended after any extra types, and the text is set last; an empty
        // string makes a text that Program's Visible_Text treats as not shown.
        List<Type> lst_Types = new List<Type>(ary_Types) { typeof(TextMeshProUGUI) };
        TextMeshProUGUI txt_New = Make_UI(str_Name, go_Parent, lst_Types.ToArray()).GetComponent<TextMeshProUGUI>();
        txt_New.text = str_Text;
        return txt_New;
    }

    static Text Make_Legacy_Text(string str_Name, GameObject go_Parent) => Make_UI(str_Name, go_Parent, typeof(Text)).GetComponent<Text>();

    /// <summary>A level text with its effect controller and Animator.</summary>
    static TextMeshProUGUI Make_Level_Text(string str_Name, GameObject go_Parent)
    {
        // The item controller is wired to the text and the Animator on that same object.
        TextMeshProUGUI txt_New = Make_Text(str_Name, go_Parent, "", typeof(Canvas_Game_Level_UI_Item_Controller), typeof(Animator));
        Canvas_Game_Level_UI_Item_Controller obj_Controller = txt_New.GetComponent<Canvas_Game_Level_UI_Item_Controller>();
        obj_Controller.txt_MeshPro_UI_Item_Text = txt_New;
        obj_Controller.ani_UI_Item_Text_Animator = txt_New.GetComponent<Animator>();
        return txt_New;
    }

    static Button Make_Button(string str_Name, GameObject go_Parent, UnityAction act_On_Click)
    {
        Button btn_New = Make_UI(str_Name, go_Parent, typeof(Button), typeof(Image)).GetComponent<Button>();
        // A null action leaves the button without listeners; some callers that pass null add one
        // later, as with Config, Buy, Level_End and Final_Button.
        if (act_On_Click != null) btn_New.onClick.AddListener(act_On_Click);
        return btn_New;
    }

    static GameObject Make_Button_Action(string str_Name, GameObject go_Parent, int int_Screen_Id)
    {
        // Only Image and Button_Action are added, so a Button_Action object has a Button only
        // where a caller adds one afterwards.
        GameObject go_Button = Make_UI(str_Name, go_Parent, typeof(Image), typeof(Button_Action));
        Button_Action obj_Action = go_Button.GetComponent<Button_Action>();
        obj_Action.int_Screen_Id = int_Screen_Id;
        obj_Action.Normal_Color = col_White;
        obj_Action.Pressed_Color = col_Grey;
        obj_Action.flt_Button_Shrink = 0.9f;
        lst_Button_Actions.Add(obj_Action);
        return go_Button;
    }

    /// <summary>A clip of one curve, from time and value pairs.</summary>
    static AnimationClip Make_Clip(Type typ_Component, string str_Field, params float[] ary_Keys)
    {
        // Integer division pairs the values, so a trailing odd value is dropped. For example, (0,
        // 0, 2.5, 360) gives keyframes (0, 0) and (2.5, 360).
        Keyframe[] ary_Frames = new Keyframe[ary_Keys.Length / 2];
        for (int int_Loop = 0; int_Loop < ary_Frames.Length; int_Loop++) ary_Frames[int_Loop] = new Keyframe(ary_Keys[2 * int_Loop], ary_Keys[2 * int_Loop + 1]);
        AnimationClip ac_New = new AnimationClip();
        // The empty path binds the curve to a component on the same object as the Animator that
        // plays the clip.
        ac_New.SetCurve("", typ_Component, str_Field, new AnimationCurve(ary_Frames));
        return ac_New;
    }
}

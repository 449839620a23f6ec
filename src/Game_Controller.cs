/*
 * Drives the game's screens: it toggles canvases, runs a black fade between screens, builds and
 * removes the level object, and sets how the purchase screen looks. Most moves go from
 * Switch_Screens to Fader_Start, which darkens the screen, calls Fader_Screen_Switcher with the
 * same id while the screen is black, and then starts Fader_Finish to fade back. Ids -1 and -2
 * pause and resume at once, with no fade. Create_Level_Object_And_Data clones a level prefab and
 * hands it the canvases, buttons and per-level data it uses. Configure_Start_Menu,
 * Menu_Canvas_Interface and AD_Manager are reached through GetComponent, so they must sit on this
 * GameObject.
 */
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.UI;
using TMPro;
using System.Collections;
public class Game_Controller : MonoBehaviour
{
    public GameObject go_Main_Camera;
    //Canvases
    public GameObject go_Menu_Canvas;
    public GameObject go_About_Canvas;
    public GameObject go_Purchase_Screen;
    public GameObject go_Purchase_Panel;
    public Sprite spt_Purchase_Screen_Blue;
    public Sprite spt_Purchase_Screen_Green;
    public TextMeshProUGUI txt_Purchase_Screen_Text_Purchase;
    public Button btn_Purchase_Button;
    public Button btn_Restore_Button;
    public GameObject go_Game_Level_Canvas;
    public GameObject go_Game_Level_Pause_Canvas;
    public GameObject go_Final_Screen;
    public GameObject go_Fire_Works_Controller;
    public Button btn_Level_Pause_Button_Yes;
    public Button btn_Level_Pause_Button_No;
    public Image img_Ready_Set_Go;
    public Button btn_Back_Button_Game_Level;
    public GameObject go_Game_Level_Start_Canvas;
    public TextMeshProUGUI txt_MeshPro_Game_Level_Start_Text;
    public GameObject go_Game_Level_Finish_Canvas;
    public GameObject Finish_Screen_Back_Ground_Image;
    public Image img_Image_Game_Level_Finish_Scroll;
    public Image img_Image_Item_Game_End_Completed;
    public Button btn_UI_Canvas_Level_End;
    public GameObject spr_Game_Level_Finished_Complete;
    public TextMeshProUGUI txt_Mesh_Pro_End_Text_Header;
    public TextMeshProUGUI txt_MeshPro_End_Text_Completed;
    public bool bol_Is_Level_Completed_From_Game_Level_Script;
    public GameObject PreFab_Game_Level;
    public GameObject obj_Game_Level;
    /// <summary>
    /// Indexed directly by int_Game_Level in Create_Level_Object_And_Data, so the caller's level
    /// numbering must match array positions; a number outside the array throws
    /// IndexOutOfRangeException.
    /// </summary>
    public Level_Data_Game[] Game_Level_Array;
    //Fader
    public GameObject go_Fader_Canvas;
    public Image img_Fader_Image;
    private bool bol_Fader_Completed;
    /// <summary>
    /// Fade progress from 0 to 1. This class only ever resets it to 0, and both fade loops wait for
    /// it to reach 1, so it has to be raised from outside while ani_Fader_Animator is enabled.
    /// </summary>
    public float flt_Fader_Speed;
    public Animator ani_Fader_Animator;

    public GameObject CONFIG_TEST;

    /// <summary>
    /// TextMeshPro rich-text markup that Set_Purchase_Text shows while bol_Enable_Purchase is
    /// false; its closing note about RESTORE is replaced by blank lines in the purchased text
    /// below.
    /// </summary>
    private string str_Purchase_Text_No_Purchase = "<size=120%><u><b>By purchasing this game you get the following:-<size=100%></b></u>" +
                                "\n\n<indent=80>Remove Ads" +
                                "\n\n3 extra bullets from levels 1 to 15" +
                                "\n4 extra bullets from levels 16 to 30" +
                                "\n5 extra bullets from levels 31 to 50" +
                                "\n\n2 extra selected items per level, starting from levels 1 to 15" +
                                "\n3 extra selected items per level, starting from levels 16 to 30" +
                                "\n4 extra selected items per level, starting from levels 31 to 50" +
                                "\n\n20% more offen of special items per level</indent>" +
                                "\n\nNote:-Click the \"RESTORE\" button if you have  purchased previously." +
                                "";

    private string str_Purchase_Text_Purchase = "<size=120%><u><b>You have purchased the following<size=100%></b></u>" +
                                            "\n\n<indent=80>Remove Ads" +
                                            "\n\n3 extra bullets from levels 1 to 15" +
                                            "\n4 extra bullets from levels 16 to 30" +
                                            "\n5 extra bullets from levels 31 to 50" +
                                            "\n\n2 extra selected items per level, starting from levels 1 to 15" +
                                            "\n3 extra selected items per level, starting from levels 16 to 30" +
                                            "\n4 extra selected items per level, starting from levels 31 to 50" +
                                            "\n\n20% more offen of special items per level</indent>" +
                                            "\n\n" +
                                            "";

    // Start is called before the first frame update
    void Start()
    {
        // Set_Purchase_Text reads bol_Enable_Purchase from Configure_Start_Menu, so the result
        // here depends on whether the save file has been loaded yet; Configure_Start_Menu.Start
        // calls it again after loading.
        Set_Purchase_Text();
        // Only the main menu starts visible; every other canvas, the fader and the fireworks begin
        // hidden.
        go_Menu_Canvas.SetActive(true);
        go_About_Canvas.SetActive(false);
        go_Purchase_Screen.SetActive(false);
        go_Game_Level_Canvas.SetActive(false);
        go_Game_Level_Pause_Canvas.SetActive(false);
        go_Game_Level_Start_Canvas.SetActive(false);
        go_Game_Level_Finish_Canvas.SetActive(false);
        Finish_Screen_Back_Ground_Image.SetActive(false);
        go_Fader_Canvas.SetActive(false);
        go_Final_Screen.SetActive(false);
        go_Fire_Works_Controller.SetActive(false);
        bol_Fader_Completed = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Switch_Screens(int int_Screen_Id)
    {
        // Time.timeScale 0 freezes time-scaled play while the pause canvas is raised to sorting
        // order 20; this branch and the next two need a live level in obj_Game_Level.
        if (int_Screen_Id == -1) //Level Pause Canvas (Set time to 0)
        {
            go_Game_Level_Pause_Canvas.SetActive(true);
            go_Game_Level_Pause_Canvas.GetComponent<Canvas>().sortingOrder = 20;
            Time.timeScale = 0;
            obj_Game_Level.GetComponent<Game_Level>().bol_Is_Level_Pause_Canvas_Activated = true;
        }
        else if (int_Screen_Id == -2) //Level Pause Canvas (Set time to 1)
        {
            go_Game_Level_Pause_Canvas.SetActive(false);
            go_Game_Level_Pause_Canvas.GetComponent<Canvas>().sortingOrder = 0;
            Time.timeScale = 1;
            obj_Game_Level.GetComponent<Game_Level>().bol_Is_Level_Pause_Canvas_Activated = false;
        }
        else if (int_Screen_Id == -3) //Level Pause Canvas (Set time to 1 and go to main screen Canvas)
        {
            go_Game_Level_Pause_Canvas.SetActive(false);
            go_Game_Level_Pause_Canvas.GetComponent<Canvas>().sortingOrder = 0;
            Time.timeScale = 1;
            obj_Game_Level.GetComponent<Game_Level>().bol_Is_Level_Pause_Canvas_Activated = false;
            // Resumes as in -2, then points the level's back button at id 5 and fades to case 5,
            // which returns to the menu and destroys the level.
            btn_Back_Button_Game_Level.GetComponent<Button_Action>().int_Screen_Id = 5;
            int_Screen_Id = 5;
            StartCoroutine(Fader_Start(int_Screen_Id));
        }
        else
        {
            // Any other id runs the full fade even when Fader_Screen_Switcher has no case for it;
            // such an id fades out and back with no screen change.
            StartCoroutine(Fader_Start(int_Screen_Id));
        }
    }

    public void Start_Level(int int_Game_Level)
    {
        // Fader_Start runs up to its first yield right here, so the fader canvas is already active
        // while the level is built below; the switch to the game canvases (case 4) waits until the
        // screen is fully black.
        StartCoroutine(Fader_Start(4));
        Create_Level_Object_And_Data(int_Game_Level);
    }

    public void Start_Level_With_Interstitial_AD_Close_Black_All(int int_Game_Level)
    {
        // Covers the screen at once with an opaque fader, with no animation, and builds the level
        // behind it; Start_Level_With_Interstitial_AD_Close_Show_All reveals it later.
        go_Fader_Canvas.SetActive(true);
        img_Fader_Image.color = new Color(0, 0, 0, 1);
        Create_Level_Object_And_Data(int_Game_Level);
    }

    public void Start_Level_With_Interstitial_AD_Close_Show_All()
    {
        // Makes the same canvas changes as Fader_Screen_Switcher case 4, then clears and hides the
        // fader in one step instead of fading.
        go_Menu_Canvas.SetActive(false);
        go_About_Canvas.SetActive(false);
        go_Game_Level_Canvas.SetActive(true);
        go_Game_Level_Start_Canvas.SetActive(true);
        img_Fader_Image.color = new Color(0, 0, 0, 0);
        go_Fader_Canvas.SetActive(false);
    }

    public void Create_Level_Object_And_Data(int int_Game_Level)
    {
        // Removes every object tagged obj_Game_Level so that only one level remains. Destroy takes
        // effect at the end of the frame, so the new clone briefly exists alongside the old ones.
        GameObject[] Game_Level_Objects = GameObject.FindGameObjectsWithTag("obj_Game_Level");
        for (int int_Loop = 0; int_Loop < Game_Level_Objects.Length; int_Loop++)
        {
            Destroy(Game_Level_Objects[int_Loop]);
        }
        // The clone is placed at the origin with no rotation. The assignments below hand it this
        // controller's scene references, because a prefab cannot keep links to objects in a scene.
        obj_Game_Level = Instantiate(PreFab_Game_Level, new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
        obj_Game_Level.GetComponent<Game_Level>().go_Game_Manager = gameObject;
        obj_Game_Level.GetComponent<Game_Level>().go_Main_Camera = go_Main_Camera;
        obj_Game_Level.GetComponent<Game_Level>().go_Game_Level_Canvas = go_Game_Level_Canvas;
        obj_Game_Level.GetComponent<Game_Level>().img_Ready_Set_Go = img_Ready_Set_Go;
        obj_Game_Level.GetComponent<Game_Level>().Back_Button_Game_Level = btn_Back_Button_Game_Level;
        obj_Game_Level.GetComponent<Game_Level>().go_Game_Level_Pause_Canvas = go_Game_Level_Pause_Canvas;
        obj_Game_Level.GetComponent<Game_Level>().btn_Level_Pause_Button_Yes = btn_Level_Pause_Button_Yes;
        obj_Game_Level.GetComponent<Game_Level>().btn_Level_Pause_Button_No = btn_Level_Pause_Button_No;
        obj_Game_Level.GetComponent<Game_Level>().go_Game_Level_Start_Canvas = go_Game_Level_Start_Canvas;
        obj_Game_Level.GetComponent<Game_Level>().txt_MeshPro_Game_Level_Start_Text = txt_MeshPro_Game_Level_Start_Text;
        obj_Game_Level.GetComponent<Game_Level>().go_Game_Level_Finish_Canvas = go_Game_Level_Finish_Canvas;
        obj_Game_Level.GetComponent<Game_Level>().spr_Game_Level_Finished_Complete = spr_Game_Level_Finished_Complete;
        obj_Game_Level.GetComponent<Game_Level>().txt_MeshPro_End_Text_Completed = txt_MeshPro_End_Text_Completed;
        obj_Game_Level.GetComponent<Game_Level>().img_Image_Game_Level_Finish_Scroll = img_Image_Game_Level_Finish_Scroll;
        obj_Game_Level.GetComponent<Game_Level>().img_Image_Item_Game_End_Completed = img_Image_Item_Game_End_Completed;
        obj_Game_Level.GetComponent<Game_Level>().btn_UI_Canvas_Level_End = btn_UI_Canvas_Level_End;
        obj_Game_Level.GetComponent<Game_Level>().txt_Mesh_Pro_End_Text_Header = txt_Mesh_Pro_End_Text_Header;
        //OBJECT SKIN
        obj_Game_Level.GetComponentInChildren<SpriteRenderer>().sprite = Game_Level_Array[int_Game_Level].spt_Game_Image;
        obj_Game_Level.GetComponentInChildren<SpriteRenderer>().transform.eulerAngles = new Vector3(0, Game_Level_Array[int_Game_Level].flt_Game_Image_Y_Angle, 0);
        //START SCREEN
        go_Game_Level_Start_Canvas.GetComponent<Canvas_Game_Level_Start>().obj_Game_Level = obj_Game_Level;
        //DATA
        obj_Game_Level.GetComponent<Game_Level>().Game_Level_Data = Game_Level_Array[int_Game_Level];
    }

    public void Destory_Level()
    {
        // Skips Destroy when no level has been created yet.
        if (obj_Game_Level != null)
        {
            Destroy(obj_Game_Level);
        }
    }

    private IEnumerator Fader_Start(int int_Screen_Fader_Location_Id)
    {
        // Fade in: the canvas and animator are switched on and flt_Fader_Speed is reset, then
        // alpha follows flt_Fader_Speed each frame until it reaches 1, which is fully black.
        go_Fader_Canvas.SetActive(true);
        ani_Fader_Animator.enabled = true;
        flt_Fader_Speed = 0;
        do
        {
            img_Fader_Image.color = new Color(0, 0, 0, flt_Fader_Speed);
            yield return null;
        } while (flt_Fader_Speed < 1);
        // Screens change only while the view is fully covered, so the canvas swaps are not
        // visible.
        Fader_Screen_Switcher(int_Screen_Fader_Location_Id);
        ani_Fader_Animator.enabled = false;

        // The fade out runs in a second coroutine, and this one ends here.
        StartCoroutine(Fader_Finish());
    }

    private IEnumerator Fader_Finish()
    {
        ani_Fader_Animator.enabled = true;
        // Restarts the Animation_Fader state from normalized time 0, so the fade out starts from
        // the beginning and not from where the fade in stopped.
        ani_Fader_Animator.Play("Animation_Fader", -1, 0f);
        flt_Fader_Speed = 0;
        do
        {
            // Alpha runs the other way here: flt_Fader_Speed 0.25 gives alpha 0.75, and 1 gives a
            // clear screen.
            img_Fader_Image.color = new Color(0, 0, 0, 1 - flt_Fader_Speed);
            yield return null;
        } while (flt_Fader_Speed < 1);

        bol_Fader_Completed = false;
        // Leaves the fader transparent, rewound and disabled, so the next Fader_Start begins from
        // a known state.
        img_Fader_Image.color = new Color(0, 0, 0, 0);
        ani_Fader_Animator.Play("Animation_Fader", -1, 0f);
        ani_Fader_Animator.enabled = false;
        go_Fader_Canvas.SetActive(false);
    }

    public void Fader_Screen_Switcher(int int_Screen_Fader_Location_Id)
    {
        //Colour Grading
        PostProcessingProfile profile = go_Main_Camera.GetComponent<PostProcessingBehaviour>().profile;
        // Settings is a struct copy, so changes made to Colour_Grading reach the camera only when
        // they are assigned back to profile.colorGrading.settings, as case 6 does.
        ColorGradingModel.Settings Colour_Grading = profile.colorGrading.settings;

        switch (int_Screen_Fader_Location_Id)
        {
            case 1://To about screen from main menu screen (Info button)
                go_Menu_Canvas.SetActive(false);
                go_About_Canvas.SetActive(true);
                GetComponent<AD_Manager>().Show_Banner(1);
                break;
            case 2://To main menu screen from About screen (Back button)
                go_Menu_Canvas.SetActive(true);
                go_About_Canvas.SetActive(false);
                gameObject.GetComponent<Menu_Canvas_Interface>().Refresh_Menu_Button_Status();
                GetComponent<AD_Manager>().Show_Banner(0);
                break;
            case 3://To main menu screen from Game level Screen (MENU button)
                go_Menu_Canvas.SetActive(true);
                go_Game_Level_Canvas.SetActive(false);
                gameObject.GetComponent<Menu_Canvas_Interface>().Refresh_Menu_Button_Status();
                GetComponent<AD_Manager>().Show_Banner(0);
                Destory_Level();
                break;
            case 4://To Game Screen from levels scroll screen
                go_Menu_Canvas.SetActive(false);
                go_About_Canvas.SetActive(false);
                go_Game_Level_Canvas.SetActive(true);
                go_Game_Level_Start_Canvas.SetActive(true);
                break;
            case 5://To main menu screen from Game level Screen (Play button out back main mnu)
                go_Menu_Canvas.SetActive(true);
                go_Game_Level_Start_Canvas.SetActive(false);
                go_Game_Level_Canvas.SetActive(false);
                gameObject.GetComponent<Menu_Canvas_Interface>().Refresh_Menu_Button_Status();
                GetComponent<AD_Manager>().Show_Banner(0);
                Destory_Level();
                break;
            case 6://To main menu screen from Game level Screen (END MENU BACK BUTTON RESULT POSITIVE)
                go_Game_Level_Canvas.SetActive(false);
                go_Game_Level_Finish_Canvas.SetActive(false);
                // When a finished level is left, saturation is set back to 1 and post-processing
                // on the camera is switched off.
                Colour_Grading.basic.saturation = 1;
                profile.colorGrading.settings = Colour_Grading;
                go_Main_Camera.GetComponent<PostProcessingBehaviour>().enabled = false;
                Destory_Level();
                // Saving first clamps and stores the progress (see Save_Current_Level).
                // bol_Is_Final_Level is then read and cleared, so the finale plays once each time
                // the flag is set.
                gameObject.GetComponent<Configure_Start_Menu>().Save_Current_Level();
                if (gameObject.GetComponent<Configure_Start_Menu>().bol_Is_Final_Level)
                {
                    gameObject.GetComponent<Configure_Start_Menu>().bol_Is_Final_Level = false;
                    go_Final_Screen.SetActive(true);
                    Finish_Screen_Back_Ground_Image.SetActive(true);
                    go_Fire_Works_Controller.SetActive(true);
                    go_Fire_Works_Controller.GetComponent<Fire_Works_Controller>().Start_Fire_Works();
                    go_Final_Screen.GetComponent<Canvas_Finish_Screen>().Start_Finish_Button_Timer();
                }
                else
                {
                    go_Menu_Canvas.SetActive(true);
                    gameObject.GetComponent<Menu_Canvas_Interface>().Refresh_Menu_Button_Status();
                }
                // The banner call and the hides below run on both branches, after either the
                // finale or the menu is shown.
                GetComponent<AD_Manager>().Show_Banner(0);
                go_Game_Level_Start_Canvas.SetActive(false);
                go_Game_Level_Canvas.SetActive(false);
                Destory_Level();
                break;
            case 7: //PURCHASE SCREEN SHOW BUTTON
                go_Menu_Canvas.SetActive(false);
                go_Purchase_Screen.SetActive(true);
                // The purchase screen is shown without the ad banner; case 8 brings the banner
                // back.
                GetComponent<AD_Manager>().Hide_Banner();
                break;
            case 8: //PURCHASE SCREEN BACK BUTTON
                go_Purchase_Screen.SetActive(false);
                go_Menu_Canvas.SetActive(true);
                GetComponent<AD_Manager>().Show_Banner(0);
                gameObject.GetComponent<Menu_Canvas_Interface>().Refresh_Menu_Button_Status();
                break;
            case 10://To Main Menu Canvas From Final Screen
                go_Menu_Canvas.SetActive(true);
                go_Final_Screen.SetActive(false);
                // The fireworks are torn down before their controller object is deactivated.
                go_Fire_Works_Controller.GetComponent<Fire_Works_Controller>().Destory_Fire_Works();
                go_Fire_Works_Controller.SetActive(false);
                Finish_Screen_Back_Ground_Image.SetActive(false);
                gameObject.GetComponent<Menu_Canvas_Interface>().Refresh_Menu_Button_Status();
                break;
            case 999://Make Final Screen Visible (Config Only)
                // The same finale as the final-level branch of case 6, but with no save, no level
                // cleanup and no flag change.
                go_Menu_Canvas.SetActive(false);
                go_Final_Screen.SetActive(true);
                Finish_Screen_Back_Ground_Image.SetActive(true);
                go_Fire_Works_Controller.SetActive(true);
                go_Fire_Works_Controller.GetComponent<Fire_Works_Controller>().Start_Fire_Works();
                go_Final_Screen.GetComponent<Canvas_Finish_Screen>().Start_Finish_Button_Timer();
                break;
        }
    }

    public void Set_Purchase_Text()
    {
        // Not purchased: the panel is blue, the offer text is shown, and the purchase and restore
        // buttons are usable and opaque.
        if (!GetComponent<Configure_Start_Menu>().bol_Enable_Purchase)
        {
            go_Purchase_Panel.GetComponent<Image>().sprite = spt_Purchase_Screen_Blue;
            txt_Purchase_Screen_Text_Purchase.text = str_Purchase_Text_No_Purchase;
            btn_Purchase_Button.enabled = true;
            btn_Restore_Button.enabled = true;
            btn_Purchase_Button.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            btn_Restore_Button.GetComponent<Image>().color = new Color(1, 1, 1, 1);


        }
        else
        {
            go_Purchase_Panel.GetComponent<Image>().sprite = spt_Purchase_Screen_Green;
            txt_Purchase_Screen_Text_Purchase.text = str_Purchase_Text_Purchase;
            // Purchased: disabling the Button components stops clicks, and alpha 0 on their images
            // hides them, while their GameObjects stay active.
            btn_Purchase_Button.enabled = false;
            btn_Restore_Button.enabled = false;
            btn_Purchase_Button.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            btn_Restore_Button.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        }
    }

    public void Enable_Purchase(bool bol_Enable_Purchase)
    {
        // Only sets the flag. Unlike IAPurchace.ProcessPurchase, it neither refreshes the purchase
        // screen nor saves, so nothing reaches the file until Save_Current_Level runs.
        GetComponent<Configure_Start_Menu>().bol_Enable_Purchase = bol_Enable_Purchase;
    }

    public void TEST_BUTTON_MOVE_LEVEL()
    {
    }
}

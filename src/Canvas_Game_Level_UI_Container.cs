using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Drives the level overlay: shots left, a clock that turns red near the end, up to three strike
/// marks and up to four collect-item counters. The per-element effects come from the
/// Canvas_Game_Level_UI_Item_Controller on each text, and the background pulse from an Animator on
/// each background image. Every reference below must be assigned in the Inspector, because no
/// method checks for null.
/// </summary>
public class Canvas_Game_Level_UI_Container : MonoBehaviour {
    // Game Level UI Shoot Bullet Left ID
    [Header("Shoot Bullet Left-1")]
    public GameObject obj_Bullets_Amount_Image;                               // Stores Bullets Amount Image On Canvas Game Level UI Shoot Bullet Left-1
    public TextMeshProUGUI txt_MeshPro_Bullets_Amount_Text;                   // Stores Bullets Amount TextMeshPro On Canvas Game Level UI Shoot Bullet Left-1
    public GameObject obj_Bullets_Back_Ground_Image;                          // Stores Bullets Amount Back Ground Image On Canvas Game Level UI Shoot Bullet Left-1

    [Header("Time Left-1")]
    public TextMeshProUGUI txt_MeshPro_Time_Left_Text;                        // Stores Time Left TextMeshPro On Canvas Game Level UI Time Left-1
    public TextMeshProUGUI txt_MeshPro_Time_Left_Text_Colon;                  // Stores Time Left Colon TextMeshPro On Canvas Game Level UI Time Left-1
    public GameObject obj_Time_Left_Back_Ground_Image;                        // Stores Time Left Back Ground Image On Canvas Game Level UI Time Left-1
    /// <summary>
    /// Threshold in whole seconds. The clock turns red once the remaining seconds drop strictly
    /// below this value, so a value of 10 turns it red from 9 seconds down.
    /// </summary>
    public int int_Time_Left_Set_To_Red;                                      // Stores Time Left Set To Red On Canvas Game Level UI Time Left-1
    public Color col_Time_Left_Set_To_Red;                                    // Stores Time Left Set To Red Colour A On Canvas Game Level UI Time Left-1

    [Header("Three Strikes Left-1")]
    public TextMeshProUGUI txt_MeshPro_Three_Strikes_Text;                    // Stores Three Strikes TextMeshPro On Canvas Game Level UI Three Strikes Left-1
    public GameObject obj_Three_Strikes_Back_Ground_Image;                    // Stores Three Strikes Back Ground Image On Canvas Game Level UI Three Strikes Left-1
    /// <summary>
    /// Seconds that Set_Three_Strikes_Game_Level_UI waits before showing a lowered strike count, so
    /// the white effect can play before the marks change.
    /// </summary>
    public float flt_Three_Strikes_Remove_Delay;                              // Stores Three Strikes Remove Delay On Canvas Game Level UI Three Strikes Left-1

    [Header("Collect Item Group 1 Left")]
    public GameObject obj_Collect_Item_Container_Image_1;                     // Stores Collect Item Container Image 1 On Canvas Game Level UI Collect Item Group 1 Left
    public TextMeshProUGUI txt_MeshPro_Collect_Item_Container_Text_1;         // Stores Collect Item Container TextMeshPro 1 On Canvas Game Level UI Collect Item Group 1 Left
    public TextMeshProUGUI txt_MeshPro_Collect_Item_Container_Text_1_A;       // Stores Collect Item Container TextMeshPro 1-A On Canvas Game Level UI Collect Item Group 1 Left
    public GameObject obj_Collect_Item_Container_Back_Ground_Image_1;         // Stores Collect Item Container Back Ground Image 1 On Canvas Game Level UI Collect Item Group 1 Left

    [Header("Collect Item Group 2 Left")]
    public GameObject obj_Collect_Item_Container_Image_2;                     // Stores Collect Item Container Image 2 On Canvas Game Level UI Collect Item Group 2 Left
    public TextMeshProUGUI txt_MeshPro_Collect_Item_Container_Text_2;         // Stores Collect Item Container TextMeshPro 2 On Canvas Game Level UI Collect Item Group 2 Left
    public TextMeshProUGUI txt_MeshPro_Collect_Item_Container_Text_2_A;       // Stores Collect Item Container TextMeshPro 2-A On Canvas Game Level UI Collect Item Group 2 Left
    public GameObject obj_Collect_Item_Container_Back_Ground_Image_2;         // Stores Collect Item Container Back Ground Image 2 On Canvas Game Level UI Collect Item Group 2 Left

    [Header("Collect Item Group 3 Left")]
    public GameObject obj_Collect_Item_Container_Image_3;                     // Stores Collect Item Container Image 3 On Canvas Game Level UI Collect Item Group 3 Left
    public TextMeshProUGUI txt_MeshPro_Collect_Item_Container_Text_3;         // Stores Collect Item Container TextMeshPro 3 On Canvas Game Level UI Collect Item Group 3 Left
    public TextMeshProUGUI txt_MeshPro_Collect_Item_Container_Text_3_A;       // Stores Collect Item Container TextMeshPro 3-A On Canvas Game Level UI Collect Item Group 3 Left
    public GameObject obj_Collect_Item_Container_Back_Ground_Image_3;         // Stores Collect Item Container Back Ground Image 3 On Canvas Game Level UI Collect Item Group 3 Left

    [Header("Collect Item Group 4 Left")]
    public GameObject obj_Collect_Item_Container_Image_4;                     // Stores Collect Item Container Image 4 On Canvas Game Level UI Collect Item Group 4 Left
    public TextMeshProUGUI txt_MeshPro_Collect_Item_Container_Text_4;         // Stores Collect Item Container TextMeshPro 4 On Canvas Game Level UI Collect Item Group 4 Left
    public GameObject obj_Collect_Item_Container_Back_Ground_Image_4;         // Stores Collect Item Container Back Ground Image 4 On Canvas Game Level UI Collect Item Group 4 Left

    /// <summary>
    /// The background Animators start disabled so nothing pulses until a Start_..._Animator call.
    /// The Start_..._Animator methods only play when the Animator is disabled, so this is also what
    /// lets the first call play. Group 4 and the bullets background are not disabled here.
    /// </summary>
    void Start() {
        // Disables Animator Animations on Three Strikes Left
        obj_Three_Strikes_Back_Ground_Image.GetComponent<Animator>().enabled = false;

        // Disables Animator Animations on Collect Item Group 1 Left Container
        obj_Collect_Item_Container_Back_Ground_Image_1.GetComponent<Animator>().enabled = false;

        // Disables Animator Animations on Collect Item Group 2 Left Container
        obj_Collect_Item_Container_Back_Ground_Image_2.GetComponent<Animator>().enabled = false;

        // Disables Animator Animations on Collect Item Group 3 Left Container
        obj_Collect_Item_Container_Back_Ground_Image_3.GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// Intentionally empty; all updates are pushed in by the public methods.
    /// </summary>
    void Update() {
    }

    /// <summary>
    /// Recolours every background image, including group 4. A group hidden through
    /// Set_Collect_Item_Group_Container_N_Values with a null sprite gets a transparent background.
    /// Calling this afterwards makes that background visible again, so call it before hiding
    /// groups.
    /// </summary>
    public void Set_All_Game_Level_UI_Back_Ground_Colour(Color col_Back_Ground_Color) {
        // Sets Game Level UI Shoot Bullet Left-1 Back Ground Image Color
        obj_Bullets_Back_Ground_Image.GetComponent<Image>().color = col_Back_Ground_Color;

        // Sets Game Level UI Time Left-1 Back Ground Image Color
        obj_Time_Left_Back_Ground_Image.GetComponent<Image>().color = col_Back_Ground_Color;

        // Sets Game Level UI Three Strikes Left-1 Back Ground Image Color
        obj_Three_Strikes_Back_Ground_Image.GetComponent<Image>().color = col_Back_Ground_Color;

        // Sets Game Level UI Collect Item Group 1 Left Container Back Ground Image Colorr
        obj_Collect_Item_Container_Back_Ground_Image_1.GetComponent<Image>().color = col_Back_Ground_Color;

        // Sets Game Level UI Collect Item Group 2 Left Container Back Ground Image Colorr
        obj_Collect_Item_Container_Back_Ground_Image_2.GetComponent<Image>().color = col_Back_Ground_Color;

        // Sets Game Level UI Collect Item Group 3 Left Container Back Ground Image Colorr
        obj_Collect_Item_Container_Back_Ground_Image_3.GetComponent<Image>().color = col_Back_Ground_Color;

        // Sets Game Level UI Collect Item Group 4 Left Container Back Ground Image Colorr
        obj_Collect_Item_Container_Back_Ground_Image_4.GetComponent<Image>().color = col_Back_Ground_Color;
    }

    /// <summary>
    /// Recolours the shot, clock and item counters, but not the strike text or the 1-A, 2-A and 3-A
    /// texts. It also overwrites the red set by Update_Time_Left_Game_Level_UI, which only ever
    /// sets red, so this is the way back to the normal colour.
    /// </summary>
    public void Set_All_Game_Level_UI_Text_Colour(Color col_Text_Color) {
        // Sets Game Level UI Shoot Bullet Left-1 Text Color
        txt_MeshPro_Bullets_Amount_Text.color = col_Text_Color;

        // Sets Game Level UI Time Left-1 Text Color
        txt_MeshPro_Time_Left_Text.color = col_Text_Color;
        // The colon is a separate text, so it has to be recoloured together with the clock to keep
        // them matching.
        txt_MeshPro_Time_Left_Text_Colon.color = col_Text_Color;

        // Sets Game Level UI Collect Item Group 1 Left Container Text Color
        txt_MeshPro_Collect_Item_Container_Text_1.color = col_Text_Color;

        // Sets Game Level UI Collect Item Group 2 Left Container Text Color
        txt_MeshPro_Collect_Item_Container_Text_2.color = col_Text_Color;

        // Sets Game Level UI Collect Item Group 3 Left Container Text Color
        txt_MeshPro_Collect_Item_Container_Text_3.color = col_Text_Color;

        // Sets Game Level UI Collect Item Group 4 Left Container Text Color
        txt_MeshPro_Collect_Item_Container_Text_4.color = col_Text_Color;
    }

    /// <summary>
    /// The strike type picks the effect. 0 updates the marks at once with no effect. 1 stops the
    /// white effect, plays the red one and updates at once. Any other value plays the white effect
    /// and updates only after flt_Three_Strikes_Remove_Delay.
    /// </summary>
    public void Set_Three_Strikes_Game_Level_UI(int int_Number_Off_Strikes, int int_Is_Strike_Type) {
        // Sets Game Level UI Three Strikes-2 Text Without Effects
        if (int_Is_Strike_Type == 0) {
            Set_Three_Strikes_Game_Level_UI_Added(int_Number_Off_Strikes);
        }

        // Sets Game Level UI Three Strikes-2 Added
        else if (int_Is_Strike_Type == 1) {
            // The opposite effect is stopped first so a red effect does not run on top of an
            // unfinished white one.
            txt_MeshPro_Three_Strikes_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_X_W");
            txt_MeshPro_Three_Strikes_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_X_R");
            Set_Three_Strikes_Game_Level_UI_Added(int_Number_Off_Strikes);
        }

        // Sets Game Level UI Three Strikes-2 Decrease Text After A Delay
        else {
            // Mirror of the added case: stop the red effect, then play the white one.
            txt_MeshPro_Three_Strikes_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_X_R");
            txt_MeshPro_Three_Strikes_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_X_W");
            // Each call starts its own coroutine, and nothing here stops earlier ones. If two
            // removals come within the delay, the one started last writes the text last.
            StartCoroutine(Set_Three_Strikes_Game_Level_UI_Removed(int_Number_Off_Strikes));
        }
    }

    /// <summary>
    /// Shows one "X" per strike for 1 to 3. Any other count, including 0, negatives and values
    /// above 3, clears the text.
    /// </summary>
    public void Set_Three_Strikes_Game_Level_UI_Added(int int_Number_Off_Strikes) {
        // Sets Three Strikes 1
        if (int_Number_Off_Strikes == 1) {
            txt_MeshPro_Three_Strikes_Text.text = "X";
        }

        // Sets Three Strikes 2
        else if (int_Number_Off_Strikes == 2) {
            txt_MeshPro_Three_Strikes_Text.text = "XX";
        }

        // Sets Three Strikes 3
        else if (int_Number_Off_Strikes == 3) {
            txt_MeshPro_Three_Strikes_Text.text = "XXX";
        }

        // Sets Three Strikes 0
        else {
            txt_MeshPro_Three_Strikes_Text.text = string.Empty;
        }
    }

    /// <summary>
    /// Same mapping as Set_Three_Strikes_Game_Level_UI_Added, but applied only after the delay.
    /// Text set directly in the meantime is overwritten when the delay ends.
    /// </summary>
    IEnumerator Set_Three_Strikes_Game_Level_UI_Removed(int int_Number_Off_Strikes) {
        yield return new WaitForSeconds(flt_Three_Strikes_Remove_Delay);

        // Sets Three Strikes 1
        if (int_Number_Off_Strikes == 1) {
            txt_MeshPro_Three_Strikes_Text.text = "X";
        }

        // Sets Three Strikes 2
        else if (int_Number_Off_Strikes == 2) {
            txt_MeshPro_Three_Strikes_Text.text = "XX";
        }

        // Sets Three Strikes 3
        else if (int_Number_Off_Strikes == 3) {
            txt_MeshPro_Three_Strikes_Text.text = "XXX";
        }

        // Sets Three Strikes 0
        else {
            txt_MeshPro_Three_Strikes_Text.text = string.Empty;
        }
    }

    // Sets Three Strikes Left Container
    public void Start_Three_Strikes_Game_Level_Animator() {
        // Start Three Strikes-3 Animation
        if (obj_Three_Strikes_Back_Ground_Image.GetComponent<Animator>().enabled == false) {
            // Enables Three Strikes-3 Animator
            obj_Three_Strikes_Back_Ground_Image.GetComponent<Animator>().enabled = true;
            // Plays Three Strikes-3 Animation
            obj_Three_Strikes_Back_Ground_Image.GetComponent<Animator>().Play("Three_Strikes", -1, 0);
        }
    }

    /// <summary>
    /// Disabling the Animator leaves the transform at whatever scale the animation last sampled, so
    /// the scale is put back to 1 first. After this, Start_Three_Strikes_Game_Level_Animator can
    /// play again.
    /// </summary>
    public void Reset_Three_Strikes_Game_Level_Animator() {
        // Resets Container Scale For Three Strikes
        obj_Three_Strikes_Back_Ground_Image.transform.localScale = new Vector3(1, 1, 1);

        // Sets Three Strikes-Animator Animation Back
        obj_Three_Strikes_Back_Ground_Image.GetComponent<Animator>().enabled = false;
    }

    // Sets Game Level UI Time Left-1 Remainding Time
    public void Update_Time_Left_Game_Level_UI(int int_Remainding_Seconds) {
        // Sets Minutes Data
        string str_Minutes_Time_Left = Mathf.Floor(int_Remainding_Seconds / 60).ToString("00");

        // Sets Remainding Seconds Data
        string str_Seconds_Time_Left = Mathf.Floor(int_Remainding_Seconds % 60).ToString("00");

        // Sets Game Level UI Time Left-1 Remainding Time Text
        txt_MeshPro_Time_Left_Text.text = "TIME " + str_Minutes_Time_Left + " " + str_Seconds_Time_Left;

        // Sets Time Left Color To Red When Clock Is Running Out
        if (int_Remainding_Seconds < int_Time_Left_Set_To_Red) {
            // Only sets red and never sets it back. The colon is coloured as well so the whole
            // clock changes together.
            txt_MeshPro_Time_Left_Text.color = col_Time_Left_Set_To_Red;
            txt_MeshPro_Time_Left_Text_Colon.color = col_Time_Left_Set_To_Red;
        }
    }

    // Sets Collect Item Group 1 Left Container Values
    public void Set_Collect_Item_Group_Container_1_Values(Sprite spr_Sprite_Data, int int_Collect_Item_Left_Data, int int_Collect_Item_Hit_Data) {
        // Disables Collect Item Group 1 Left Container
        if (spr_Sprite_Data == null) {
            // Disables Container Image
            obj_Collect_Item_Container_Image_1.GetComponent<Image>().enabled = false;

            // Disables Container Text 1
            txt_MeshPro_Collect_Item_Container_Text_1.enabled = false;

            // Disables Container Text 1-A
            txt_MeshPro_Collect_Item_Container_Text_1_A.enabled = false;

            // Clears Container Back Ground Image
            obj_Collect_Item_Container_Back_Ground_Image_1.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);

            // The image object is deactivated after the components are disabled. The texts stay
            // enabled-state false until the next call with a sprite.
            obj_Collect_Item_Container_Image_1.SetActive(false);
        }

        // Sets Collect Item Group 1 Left Container
        else {
            // Enables Container Image
            obj_Collect_Item_Container_Image_1.GetComponent<Image>().enabled = true;

            // Enables Container Text 1
            txt_MeshPro_Collect_Item_Container_Text_1.enabled = true;

            // Enables Container Text 1-A
            txt_MeshPro_Collect_Item_Container_Text_1_A.enabled = true;

            // Reactivated before sizing and assigning, so the group shows again after being hidden
            // by a null sprite.
            obj_Collect_Item_Container_Image_1.SetActive(true);

            // Sets Container Image Size
            obj_Collect_Item_Container_Image_1.GetComponent<RectTransform>().sizeDelta = new Vector2((spr_Sprite_Data.rect.width / 3.3f), (spr_Sprite_Data.rect.height / 3.3f));
            // Sets Container Sprite
            obj_Collect_Item_Container_Image_1.GetComponent<Image>().sprite = spr_Sprite_Data;
            // Sets Container Text 1
            txt_MeshPro_Collect_Item_Container_Text_1.text = int_Collect_Item_Left_Data.ToString("00");
            // Sets Container Text 1-A
            txt_MeshPro_Collect_Item_Container_Text_1_A.text = int_Collect_Item_Hit_Data.ToString("00");
        }
    }

    /// <summary>
    /// Picks one highlight from the throw counts. Left 0 with hit non-zero highlights the 1-A text.
    /// Left non-zero with hit 0 highlights the main text. When both are zero or both are non-zero,
    /// no effect plays, but both texts are still updated.
    /// </summary>
    public void Update_Collect_Item_Group_Container_1_Values(int int_Collect_Item_Left_Data, int int_Collect_Item_Hit_Data, int int_Throw_Object_Left, int int_Throw_Object_Hit) {
        // Sets Container Text 1-A
        if (int_Throw_Object_Left == 0 && int_Throw_Object_Hit != 0) {
            txt_MeshPro_Collect_Item_Container_Text_1_A.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_1A");
        }

        // Sets Container Text 1
        else if (int_Throw_Object_Left != 0 && int_Throw_Object_Hit == 0) {
            txt_MeshPro_Collect_Item_Container_Text_1.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_1");
        }

        // Written after the effect has started, whether or not an effect was chosen.
        txt_MeshPro_Collect_Item_Container_Text_1.text = int_Collect_Item_Left_Data.ToString("00");
        txt_MeshPro_Collect_Item_Container_Text_1_A.text = int_Collect_Item_Hit_Data.ToString("00");
    }

    /// <summary>
    /// Always plays the "_G" effect on the main counter. Used when items are added to the amount
    /// left, as opposed to Update_Collect_Item_Group_Container_1_Values.
    /// </summary>
    public void Update_Collect_Item_Group_Container_1_Add_Left_Items(int int_Collect_Item_Left_Data) {
        // Sets Container Text 1-G2
        txt_MeshPro_Collect_Item_Container_Text_1.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_1_G");

        // Only the main counter changes; the 1-A text keeps its value.
        txt_MeshPro_Collect_Item_Container_Text_1.text = int_Collect_Item_Left_Data.ToString("00");
    }

    // Sets Collect Item Group 1 Left Container
    public void Start_Collect_Item_Group_Container_1_Values_Animator() {
        // Start Collect Item Group 1 Left Container-1 Animation
        if (obj_Collect_Item_Container_Back_Ground_Image_1.GetComponent<Animator>().enabled == false) {
            // Enables Container-1 Animator
            obj_Collect_Item_Container_Back_Ground_Image_1.GetComponent<Animator>().enabled = true;
            // Plays Container-1 Animation
            obj_Collect_Item_Container_Back_Ground_Image_1.GetComponent<Animator>().Play("Group_Container_1", -1, 0);
        }
    }

    /// <summary>
    /// Puts the scale back to 1 before disabling, because the Animator leaves the last sampled
    /// scale in place. This re-arms Start_Collect_Item_Group_Container_1_Values_Animator.
    /// </summary>
    public void Reset_Collect_Item_Group_Container_1_Values_Animator() {
        // Resets Container Scale For Collect Item Group 1 Left Container
        obj_Collect_Item_Container_Back_Ground_Image_1.transform.localScale = new Vector3(1, 1, 1);

        // Sets Container-1-Animator Animation Back
        obj_Collect_Item_Container_Back_Ground_Image_1.GetComponent<Animator>().enabled = false;
    }

    // Sets Collect Item Group 2 Left Container Values
    public void Set_Collect_Item_Group_Container_2_Values(Sprite spr_Sprite_Data, int int_Collect_Item_Left_Data, int int_Collect_Item_Hit_Data) {
        // Disables Collect Item Group 2 Left Container
        if (spr_Sprite_Data == null) {
            // Disables Container Image
            obj_Collect_Item_Container_Image_2.GetComponent<Image>().enabled = false;

            // Disables Container Text 2
            txt_MeshPro_Collect_Item_Container_Text_2.enabled = false;

            // Disables Container Text 2-A
            txt_MeshPro_Collect_Item_Container_Text_2_A.enabled = false;

            // Clears Container Back Ground Image
            obj_Collect_Item_Container_Back_Ground_Image_2.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);

            // Same hiding rule as group 1: components off, transparent background, then the object
            // deactivated.
            obj_Collect_Item_Container_Image_2.SetActive(false);
        }

        // Sets Collect Item Group 2 Left Container
        else {
            // Enables Container Image
            obj_Collect_Item_Container_Image_2.GetComponent<Image>().enabled = true;

            // Enables Container Text 2
            txt_MeshPro_Collect_Item_Container_Text_2.enabled = true;

            // Enables Container Text 2-A
            txt_MeshPro_Collect_Item_Container_Text_2_A.enabled = true;

            // Reactivated before sizing so a group hidden earlier shows again.
            obj_Collect_Item_Container_Image_2.SetActive(true);

            // Sets Container Image Size
            obj_Collect_Item_Container_Image_2.GetComponent<RectTransform>().sizeDelta = new Vector2((spr_Sprite_Data.rect.width / 3.3f), (spr_Sprite_Data.rect.height / 3.3f));

            // Sets Container Sprite
            obj_Collect_Item_Container_Image_2.GetComponent<Image>().sprite = spr_Sprite_Data;
            // Sets Container Text 2
            txt_MeshPro_Collect_Item_Container_Text_2.text = int_Collect_Item_Left_Data.ToString("00");
            // Sets Container Text 2-A
            txt_MeshPro_Collect_Item_Container_Text_2_A.text = int_Collect_Item_Hit_Data.ToString("00");
        }
    }

    /// <summary>
    /// Same rule as group 1: the highlight depends on which throw count is zero, and no effect
    /// plays when both or neither are zero.
    /// </summary>
    public void Update_Collect_Item_Group_Container_2_Values(int int_Collect_Item_Left_Data, int int_Collect_Item_Hit_Data, int int_Throw_Object_Left, int int_Throw_Object_Hit) {
        // Sets Container Text 2-A
        if (int_Throw_Object_Left == 0 && int_Throw_Object_Hit != 0) {
            txt_MeshPro_Collect_Item_Container_Text_2_A.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_2A");
        }

        // Sets Container Text 2
        else if (int_Throw_Object_Left != 0 && int_Throw_Object_Hit == 0) {
            txt_MeshPro_Collect_Item_Container_Text_2.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_2");
        }

        // Both texts are written whether or not an effect played.
        txt_MeshPro_Collect_Item_Container_Text_2.text = int_Collect_Item_Left_Data.ToString("00");
        txt_MeshPro_Collect_Item_Container_Text_2_A.text = int_Collect_Item_Hit_Data.ToString("00");
    }

    /// <summary>
    /// Always plays the "_G" effect on the main counter and leaves the 2-A text unchanged.
    /// </summary>
    public void Update_Collect_Item_Group_Container_2_Add_Left_Items(int int_Collect_Item_Left_Data) {
        // Sets Container Text 2-G2
        txt_MeshPro_Collect_Item_Container_Text_2.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_2_G");

        // Padded to two digits, so 4 shows as "04".
        txt_MeshPro_Collect_Item_Container_Text_2.text = int_Collect_Item_Left_Data.ToString("00");
    }

    // Sets Collect Item Group 2 Left Container
    public void Start_Collect_Item_Group_Container_2_Values_Animator() {
        // Start Collect Item Group 2 Left Container-2 Animation
        if (obj_Collect_Item_Container_Back_Ground_Image_2.GetComponent<Animator>().enabled == false) {
            // Enables Container Animator
            obj_Collect_Item_Container_Back_Ground_Image_2.GetComponent<Animator>().enabled = true;
            // Plays Container Animation
            obj_Collect_Item_Container_Back_Ground_Image_2.GetComponent<Animator>().Play("Group_Container_2", -1, 0);
        }
    }

    /// <summary>
    /// Scale is reset before the Animator is disabled so the container is not left at a
    /// mid-animation size.
    /// </summary>
    public void Reset_Collect_Item_Group_Container_2_Values_Animator() {
        // Resets Container Scale For Collect Item Group 2 Left Container
        obj_Collect_Item_Container_Back_Ground_Image_2.transform.localScale = new Vector3(1, 1, 1);

        // Sets Container Animator Animation Back
        obj_Collect_Item_Container_Back_Ground_Image_2.GetComponent<Animator>().enabled = false;
    }

    // Sets Collect Item Group 3 Left Container Values
    public void Set_Collect_Item_Group_Container_3_Values(Sprite spr_Sprite_Data, int int_Collect_Item_Left_Data, int int_Collect_Item_Hit_Data) {
        // Disables Collect Item Group 3 Left Container
        if (spr_Sprite_Data == null) {
            // Disables Container Image
            obj_Collect_Item_Container_Image_3.GetComponent<Image>().enabled = false;

            // Disables Container Text 3
            txt_MeshPro_Collect_Item_Container_Text_3.enabled = false;

            // Disables Container Text 3-A
            txt_MeshPro_Collect_Item_Container_Text_3_A.enabled = false;

            // Clears Container Back Ground Image
            obj_Collect_Item_Container_Back_Ground_Image_3.GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);

            // Same hiding rule as groups 1 and 2.
            obj_Collect_Item_Container_Image_3.SetActive(false);
        }

        // Sets Collect Item Group 3 Left Container
        else {
            // Enables Container Image
            obj_Collect_Item_Container_Image_3.GetComponent<Image>().enabled = true;

            // Enables Container Text 3
            txt_MeshPro_Collect_Item_Container_Text_3.enabled = true;

            // Enables Container Text 3-A
            txt_MeshPro_Collect_Item_Container_Text_3_A.enabled = true;

            // Reactivated before sizing so a group hidden earlier shows again.
            obj_Collect_Item_Container_Image_3.SetActive(true);

            // Sets Container Image Size
            obj_Collect_Item_Container_Image_3.GetComponent<RectTransform>().sizeDelta = new Vector2((spr_Sprite_Data.rect.width / 3.3f), (spr_Sprite_Data.rect.height / 3.3f));

            // Sets Container Image
            obj_Collect_Item_Container_Image_3.GetComponent<Image>().sprite = spr_Sprite_Data;
            // Sets Container Text 3
            txt_MeshPro_Collect_Item_Container_Text_3.text = int_Collect_Item_Left_Data.ToString("00");
            // Sets Container Text 3-A
            txt_MeshPro_Collect_Item_Container_Text_3_A.text = int_Collect_Item_Hit_Data.ToString("00");
        }
    }

    /// <summary>
    /// Same rule as group 1, using the 3 and 3-A effect names.
    /// </summary>
    public void Update_Collect_Item_Group_Container_3_Values(int int_Collect_Item_Left_Data, int int_Collect_Item_Hit_Data, int int_Throw_Object_Left, int int_Throw_Object_Hit) {
        // Sets Container Text 3-A
        if (int_Throw_Object_Left == 0 && int_Throw_Object_Hit != 0) {
            txt_MeshPro_Collect_Item_Container_Text_3_A.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_3A");
        }

        // Sets Container Text 3
        else if (int_Throw_Object_Left != 0 && int_Throw_Object_Hit == 0) {
            txt_MeshPro_Collect_Item_Container_Text_3.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_3");
        }

        // Both texts are written whether or not an effect played.
        txt_MeshPro_Collect_Item_Container_Text_3.text = int_Collect_Item_Left_Data.ToString("00");
        txt_MeshPro_Collect_Item_Container_Text_3_A.text = int_Collect_Item_Hit_Data.ToString("00");
    }

    /// <summary>
    /// Always plays the "_G" effect on the main counter and leaves the 3-A text unchanged.
    /// </summary>
    public void Update_Collect_Item_Group_Container_3_Add_Left_Items(int int_Collect_Item_Left_Data) {
        // Sets Container Text 3-G2
        txt_MeshPro_Collect_Item_Container_Text_3.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Item_3_G");

        // Padded to two digits, so 4 shows as "04".
        txt_MeshPro_Collect_Item_Container_Text_3.text = int_Collect_Item_Left_Data.ToString("00");
    }

    // Sets Collect Item Group 3 Left Container
    public void Start_Collect_Item_Group_Container_3_Values_Animator() {
        // Start Collect Item Group 3 Left Container-3 Animation
        if (obj_Collect_Item_Container_Back_Ground_Image_3.GetComponent<Animator>().enabled == false) {
            // Enables Container-3 Animator
            obj_Collect_Item_Container_Back_Ground_Image_3.GetComponent<Animator>().enabled = true;
            // Plays Container-3 Animation
            obj_Collect_Item_Container_Back_Ground_Image_3.GetComponent<Animator>().Play("Group_Container_3", -1, 0);
        }
    }

    /// <summary>
    /// Scale is reset before the Animator is disabled so the container returns to full size.
    /// </summary>
    public void Reset_Collect_Item_Group_Container_3_Values_Animator() {
        // Resets Container Scale For Collect Item Group 3 Left Container
        obj_Collect_Item_Container_Back_Ground_Image_3.transform.localScale = new Vector3(1, 1, 1);

        // Sets Container-3 Animator Animation Back
        obj_Collect_Item_Container_Back_Ground_Image_3.GetComponent<Animator>().enabled = false;
    }

    // Sets Game Level UI Shoot Bullet Left-1 Remainding Bullets Amount
    public void Update_Shoot_Text_UI(int int_Remove_Bullets_ID) {
        // Sets Game Level UI Shoot Bullet Left-1 Text Color
        if (int_Remove_Bullets_ID == 0) {
            // ID 0 stops the other two effects, then plays G. IDs 1 and 2 do the same for R and B.
            // Any other ID changes nothing. This method does not change the number shown.
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_Shoot_B");
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_Shoot_R");
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Shoot_G");
        }

        else if (int_Remove_Bullets_ID == 1) {
            // ID 1: stop B and G, then play R.
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_Shoot_B");
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_Shoot_G");
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Shoot_R");
        }

        else if (int_Remove_Bullets_ID == 2) {
            // ID 2: stop R and G, then play B.
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_Shoot_R");
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Stop_UI_Control_Effects("Text_UI_Shoot_G");
            txt_MeshPro_Bullets_Amount_Text.GetComponent<Canvas_Game_Level_UI_Item_Controller>().Set_UI_Control_Effects("Text_UI_Shoot_B");
        }
    }

    // Sets Shoot Bullet Left-1 Animator
    public void Start_Shoot_Text_UI_Animator() {
        // Start Shoot Bullet Left-1 Animation
        if (obj_Bullets_Back_Ground_Image.GetComponent<Animator>().enabled == false) {
            // Enables Shoot Bullet Text Container-1 Animator
            obj_Bullets_Back_Ground_Image.GetComponent<Animator>().enabled = true;
            // Plays Shoot Bullet Text Container-1 Animation
            obj_Bullets_Back_Ground_Image.GetComponent<Animator>().Play("Shoot_Text_UI", -1, 0);
        }
    }

    /// <summary>
    /// The scale goes back to 1 because the Animator is disabled without returning to its first
    /// frame. This allows Start_Shoot_Text_UI_Animator to play again.
    /// </summary>
    public void Reset_Shoot_Text_UI_Animator() {
        // Resets Container Scale For The Shoot Text UI
        obj_Bullets_Back_Ground_Image.transform.localScale = new Vector3(1, 1, 1);

        // Sets Shoot Bullet Text Container-1 Animator Animation Back
        obj_Bullets_Back_Ground_Image.GetComponent<Animator>().enabled = false;
    }
}

/*
 * Gives a UI button press feedback and makes it a volume on/off switch. Pointer-down, and re-entry
 * while held, shrink the button to flt_Button_Shrink and tint it Pressed_Color; pointer-up, exit
 * and click restore scale 1 and Normal_Color. A pointer-up flips bol_Enable_Volume on the
 * Configure_Start_Menu component of obj_Game_Manager only while bol_Is_Button_Pressed is still
 * set, then swaps the sprite to match and calls Save_Current_Level. Start must run before any
 * handler, since every handler uses the this_Transform it caches.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using System;

public class Button_Action_Volume : MonoBehaviour, IPointerDownHandler, IPointerExitHandler, IPointerUpHandler, IPointerEnterHandler, IPointerClickHandler

{

    public GameObject obj_Game_Manager;

    public Color Normal_Color;
    public Color Pressed_Color;

    /// <summary>
    /// Scale factor applied on press, so 0.9 draws the button at 90% of its size.
    /// </summary>
    [Range(0, 1f)]
    public float flt_Button_Shrink;

    public Sprite spr_Button_Volume_On;
    public Sprite spr_Button_Volume_Off;

    // Start is called before the first frame update
    void Start()
    {
        this_Transform = transform;
        this_Transform.GetComponent<Image>().color = Normal_Color;

        bol_Is_Button_Pressed = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Sets the flag and the sprite straight from the argument; unlike a pointer-up it does not
    /// call Save_Current_Level.
    /// </summary>
    public void Enable_Volume_Button(bool bol_Is_Button_Enabled)
    {
        if (bol_Is_Button_Enabled == true)
        {
            obj_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Volume = true;
            GetComponent<Image>().sprite = spr_Button_Volume_On;
        }
        else
        {
            obj_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Volume = false;
            GetComponent<Image>().sprite = spr_Button_Volume_Off;
        }
    }

    public void OnClicked(int int_Screen_Id)
    {
    }

    public void OnPointerClick(PointerEventData eventData)
    {

        // A click comes after the release, so it leaves the button at its normal scale and colour.
        this_Transform.localScale = new Vector2(1f, 1f);
        this_Transform.GetComponent<Image>().color = Normal_Color;

        bol_Is_Button_Pressed = true;


    }

# region Button Pressing
    public void OnPointerDown(PointerEventData eventData)
    {
        this_Transform.localScale = new Vector2(flt_Button_Shrink, flt_Button_Shrink);
        this_Transform.GetComponent<Image>().color = Pressed_Color;

        bol_Is_Button_Pressed = true;

    }

    public void OnPointerUp(PointerEventData eventData)
    {

        this_Transform.localScale = new Vector2(1f, 1f);
        this_Transform.GetComponent<Image>().color = Normal_Color;

        // Exit clears the flag, so pressing, dragging off and releasing elsewhere leaves the
        // setting alone.
        if (bol_Is_Button_Pressed == true)
        {

            if (obj_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Volume == true)
            {
                obj_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Volume = false;
                GetComponent<Image>().sprite = spr_Button_Volume_Off;
            }
            else
            {
                obj_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Volume = true;
                GetComponent<Image>().sprite = spr_Button_Volume_On;
            }

            // Runs after each toggle from a pointer-up, once the new value is already written.
            obj_Game_Manager.GetComponent<Configure_Start_Menu>().Save_Current_Level();

        }

    }
    
    public void OnPointerExit(PointerEventData eventData)
    {

        this_Transform.localScale = new Vector2(1f, 1f);
        this_Transform.GetComponent<Image>().color = Normal_Color;
        bol_Is_Button_Pressed = false;

    }

    /// <summary>
    /// Re-entering the button while it is held counts as pressed again, so a later pointer-up still
    /// toggles; a hover with nothing held changes nothing.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        // pointerPress is the object that got the pointer-down, so a pointer pressed on something
        // else is ignored.
        if (eventData.pointerPress != gameObject) return;

        this_Transform.localScale = new Vector2(flt_Button_Shrink, flt_Button_Shrink);
        this_Transform.GetComponent<Image>().color = Pressed_Color;
        bol_Is_Button_Pressed = true;

    }

    /// <summary>
    /// Set by pointer-down and by re-entry while held, cleared by exit; gates the toggle in
    /// OnPointerUp.
    /// </summary>
    bool bol_Is_Button_Pressed;

    Transform this_Transform;

# endregion

}

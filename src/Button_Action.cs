/*
 * Gives a UI image press feedback and turns a completed press into a screen change. Pointer down,
 * or re-entry while the same press is still held, shrinks the image and tints it Pressed_Color.
 * Exit, up and click restore full scale and Normal_Color. bol_Is_Button_Pressed records whether
 * the press is still live, so a release plays the click sound and calls
 * Game_Controller.Switch_Screens only while it is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Button_Action : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler
{

    public GameObject obj_Game_Manager;

    public Color Normal_Color;
    public Color Pressed_Color;
    /// <summary>
    /// Uniform scale for x and y while held, so 0.9 draws the button at 90% of its size.
    /// </summary>
    [Range(0f, 1f)]
    public float flt_Button_Shrink;

    public int int_Screen_Id;

    /// <summary>
    /// Cached in Start and used by every pointer handler, so those handlers rely on Start having
    /// run.
    /// </summary>
    private Transform this_Transform;

    private bool bol_Is_Button_Pressed;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        this_Transform = transform;
        this_Transform.GetComponent<Image>().color = Normal_Color;

        bol_Is_Button_Pressed = false;
    }

    public void OnClicked(int int_Screen_Id)
    {

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        this_Transform.localScale = new Vector2(1f, 1f);
        this_Transform.GetComponent<Image>().color = Normal_Color;

        bol_Is_Button_Pressed = true;
    }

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

        if (bol_Is_Button_Pressed)
        {
            obj_Game_Manager.GetComponent<Sound_Manager>().Play_Sound("Button_Click_Menu");
            obj_Game_Manager.GetComponent<Game_Controller>().Switch_Screens(int_Screen_Id);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        this_Transform.localScale = new Vector2(1f, 1f);
        this_Transform.GetComponent<Image>().color = Normal_Color;

        // Clearing the flag here cancels the screen switch when the pointer is dragged off before
        // release.
        bol_Is_Button_Pressed = false;
    }

    /// <summary>
    /// Re-entering while this button is held counts as pressed again, so a release after it
    /// triggers the switch; a hover with nothing held changes nothing.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (eventData.pointerPress != gameObject) return;

        this_Transform.localScale = new Vector2(flt_Button_Shrink, flt_Button_Shrink);
        this_Transform.GetComponent<Image>().color = Pressed_Color;

        bol_Is_Button_Pressed = true;
    }
}

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Button_Warp : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerEnterHandler,IPointerExitHandler {

	public GameObject obj_Game_Manager;

	[Range(0.05f, 5f)]
	public float flt_Scale_Speed;

	public AnimationCurve am_Curve;

	private Transform this_Transform;
	private float flt_Step;
	private float flt_Obj_Scale;

	public int int_Screen_Id_Flag;

	public Color Normal_Color;
	public Color Pressed_Color;

	[Range(0f, 1f)]
	public float flt_Button_Shrink;						// Degree of shrink of 1 = 0% of # (not shrinking) range from 1 - 0;

	public int int_Screen_Id;

	bool bol_Is_Button_Pressed;

	void Start () {

		this_Transform = transform;

		int_Screen_Id_Flag = 0;				// Used to trigger this button to perform the action below it.  An override method full trigger

		bol_Is_Button_Pressed = false;

		GetComponent<Image>().color = Normal_Color;
	}


	void Update () {
		// Any non-zero id from OnClicked runs the switch every frame. Zero means idle.
		if(int_Screen_Id_Flag != 0) {
			Perform_Button_Warp_Menu_Switch();
		}
	}

	public void OnClicked(int int_Screen_Id) {
		int_Screen_Id_Flag = int_Screen_Id;
	}

	void Perform_Button_Warp_Menu_Switch() {
	}

	public void OnPointerDown(PointerEventData eventData) {
		bol_Is_Button_Pressed = true;
		// flt_Button_Shrink is the pressed scale. A value of 1 keeps full size, and 0.9 shows the
		// button at 90%.
		this_Transform.localScale = new Vector2(flt_Button_Shrink, flt_Button_Shrink);

		GetComponent<Image>().color = Pressed_Color;
	}

	public void OnPointerUp(PointerEventData eventData) {
		this_Transform.localScale = new Vector2(1f, 1f);
		GetComponent<Image>().color = Normal_Color;
		
		// The screen switches only while the flag is set. OnPointerExit clears it, so releasing
		// outside the button does nothing.
		if(bol_Is_Button_Pressed) {
			obj_Game_Manager.GetComponent<Game_Controller>().Switch_Screens(int_Screen_Id);
		}
	}

	public void OnPointerExit(PointerEventData eventData) {
		this_Transform.localScale = new Vector2(1f, 1f);
		bol_Is_Button_Pressed = false;
		GetComponent<Image>().color = Normal_Color;
	}

	public void OnPointerEnter(PointerEventData eventData) {
		// Re-entering the button while held re-arms the switch and shrinks it again; a hover with
		// nothing held changes nothing.
		if(eventData.pointerPress != gameObject) return;
		bol_Is_Button_Pressed = true;
		this_Transform.localScale = new Vector2(flt_Button_Shrink, flt_Button_Shrink);

		GetComponent<Image>().color = Pressed_Color;
	}
}

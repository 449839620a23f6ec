/*
 * Spins a level-select button at a speed and direction picked at random in Start, and turns a
 * completed press into starting a level or switching screens. Pointer down, or re-entry while
 * still held, arms the button; exit disarms it; the click handler acts only when armed.
 * Enable_Level_Button and Disable_Level_Button switch the visuals, interactability and this
 * component's own Update on or off together. Level id 999 is the settings button: only its text
 * spins, about the vertical axis, and a click switches screens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class Button_Rotater : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerEnterHandler,IPointerExitHandler,IPointerClickHandler {

	public GameObject obj_Game_Manager;

	public int int_Game_Level_Id;

	private float flt_Rotate_Speed_Button;
	private float flt_Rotate_Speed_Text_End = 27f;

	[Range(0f, 50f)]
	public float flt_Min_Rotate_Speed_Button;
	[Range(0f, 50f)]
	public float flt_Max_Rotate_Speed_Button;

	public Image img_Arrow;

	private Transform this_Transform;
	private bool bol_Is_Button_Pressed;
	public Color Normal_Color;
	public Color Pressed_Color;

	public Image img_Centre_Button;
	public TextMeshProUGUI txt_Centre_Button_Text_Mesh_Pro;

	[Range(0f, 1f)]
	public float flt_Button_Alpha_Value;
	[Range(0f, 1f)]
	public float flt_Text_Grey_Value;

	public Color col_Save_Centre_Button_Colour;

	private bool bol_Is_Button_Enabled;

	void Start () {
		QualitySettings.antiAliasing = 2;

		this_Transform = transform;

		GetComponent<Image>().color = Normal_Color;
		
		// Keeps Random.Range from getting a max below its min; for example min 20 and max 10
		// becomes max 20, so the speed is always 20.
		if(flt_Max_Rotate_Speed_Button < flt_Min_Rotate_Speed_Button) {
			flt_Max_Rotate_Speed_Button = flt_Min_Rotate_Speed_Button;
		}

		flt_Rotate_Speed_Button = Random.Range(flt_Min_Rotate_Speed_Button, flt_Max_Rotate_Speed_Button);

		// The sign flip gives about half the buttons a reverse spin while keeping the same speed
		// range.
		if(Random.value > 0.5f) {
			flt_Rotate_Speed_Button = flt_Rotate_Speed_Button * -1f;
		}

		// Makes the first legacy Text found on this object or its children fully transparent; the
		// visible label is the TextMeshPro text.
		GetComponentInChildren<Text>().color = new Color(0f, 0f, 0f, 0f);
	}

	public void Enable_Level_Button()
	{
		// Re-enabling the component resumes Update, so the spin carries on from the angle where
		// Disable_Level_Button froze it.
		enabled = true;
		bol_Is_Button_Enabled = true;
		GetComponent<Image>().color = Normal_Color;

		// Only the alpha is restored to 1; the text keeps its own RGB.
		Color Temp_Color = new Color(txt_Centre_Button_Text_Mesh_Pro.color.r, txt_Centre_Button_Text_Mesh_Pro.color.g, txt_Centre_Button_Text_Mesh_Pro.color.b, 1f);
		txt_Centre_Button_Text_Mesh_Pro.color = Temp_Color;
		
		// Undoes the fully transparent white that Disable_Level_Button puts on the centre image.
		img_Centre_Button.color = col_Save_Centre_Button_Colour;
		GetComponent<Button>().interactable = true;

		if(img_Arrow != null) {
			img_Arrow.enabled = true;
		}
	}

	public void Disable_Level_Button()
	{
		enabled = false;
		bol_Is_Button_Enabled = false;
		img_Centre_Button.color = new Color(1f,1f,1f,0f);
		GetComponent<Image>().color = new Color(1f,1f,1f, flt_Button_Alpha_Value);

		Color Temp_Color = new Color(txt_Centre_Button_Text_Mesh_Pro.color.r, txt_Centre_Button_Text_Mesh_Pro.color.g, txt_Centre_Button_Text_Mesh_Pro.color.b, flt_Text_Grey_Value);
		txt_Centre_Button_Text_Mesh_Pro.color = Temp_Color;

		GetComponent<Button>().interactable = false;

		if(img_Arrow != null) {
			img_Arrow.enabled = false;
		}
	}

	void Update () {
		if(int_Game_Level_Id != 999) {
			// The speed is in degrees per second, so at 30 and 60 fps the button turns 0.5 degrees
			// about z each frame, whatever the frame rate.
			this_Transform.Rotate(Vector3.forward * Time.deltaTime * (flt_Rotate_Speed_Button));
		}
		else {
			txt_Centre_Button_Text_Mesh_Pro.transform.Rotate(Vector3.up * Time.deltaTime * (flt_Rotate_Speed_Button));
		}
    }

	// Level select scene button effect
	public void OnPointerClick(PointerEventData eventData) {            // Had to replace OnClicked with OnPointerClick because OnClicked and OnPointerUp interfered with each other after tapping
	 	if(bol_Is_Button_Pressed) {

 			GetComponent<Image>().color = Normal_Color;

			if(int_Game_Level_Id == 999) {			// Settings button
				obj_Game_Manager.GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
            	obj_Game_Manager.GetComponent<Game_Controller>().Switch_Screens(int_Game_Level_Id);
            	return;
	        }
	        obj_Game_Manager.GetComponent<AD_Manager>().Hide_Banner();
			 obj_Game_Manager.GetComponent<Sound_Manager>().Play_Sound("Button_Click_Levels");
            // Stored one higher than the id, so level id 0 stores 1.
            obj_Game_Manager.GetComponent<Configure_Start_Menu>().int_Level_Current = int_Game_Level_Id + 1;

            // ADvertising
            if(obj_Game_Manager.GetComponent<AD_Manager>().Test_Interstitial_Is_Available()) {
                // The screen is covered with opaque black before the level is queued and the
                // interstitial is shown.
                obj_Game_Manager.GetComponent<Game_Controller>().go_Fader_Canvas.SetActive(true);
                obj_Game_Manager.GetComponent<Game_Controller>().img_Fader_Image.color = new Color(0,0,0,1);
                obj_Game_Manager.GetComponent<Game_Controller>().Start_Level_With_Interstitial_AD_Close_Black_All(int_Game_Level_Id);
                obj_Game_Manager.GetComponent<AD_Manager>().Show_Interstitial();
            }
            else {
                obj_Game_Manager.GetComponent<Game_Controller>().Start_Level(int_Game_Level_Id);            // Game Controller Start Level Method
			}
        }
    }

	public void OnPointerDown(PointerEventData eventData) {
		GetComponent<Image>().color = Pressed_Color;
		bol_Is_Button_Pressed = true;
	}

	/// <summary>
	/// The armed flag stays set here so that the click event arriving after the release still finds
	/// it armed.
	/// </summary>
	public void OnPointerUp(PointerEventData eventData) {
		GetComponent<Image>().color = Normal_Color;
	}

	/// <summary>
	/// Leaving the button disarms it, so releasing outside does not start a level.
	/// </summary>
	public void OnPointerExit(PointerEventData eventData) {
		GetComponent<Image>().color = Normal_Color;
		bol_Is_Button_Pressed = false;
	}

	public void OnPointerEnter(PointerEventData eventData) {
		// Re-entering the button while it is held arms the click again; a hover with nothing held
		// changes nothing.
		if(eventData.pointerPress != gameObject) return;
		GetComponent<Image>().color = Pressed_Color;
		bol_Is_Button_Pressed = true;
	}
}

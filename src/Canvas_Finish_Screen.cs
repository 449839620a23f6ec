using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

//Load Text
using TMPro;

/// <summary>
/// Finish screen whose text changes as the text object turns, and whose button is held off for a
/// while.
/// </summary>
public class Canvas_Finish_Screen : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        btn_Finish_Screen_Button.enabled = false;

    }


    // Update is called once per frame
    void Update()
    {

        // The text is swapped at the edge-on angles (90 and 270 degrees, less 0.1) so the change
        // is not seen: the half from 90 to 270 shows one text and the other half the other, so a
        // turn of any size in one frame still makes the swap.
        if (txt_MeshPro_Finish_Screen_Text.transform.localEulerAngles.y >= 90f - 0.1f && txt_MeshPro_Finish_Screen_Text.transform.localEulerAngles.y < 270f - 0.1f)
        {
            txt_MeshPro_Finish_Screen_Text.text = "WELL\nDONE";
        }

        if (txt_MeshPro_Finish_Screen_Text.transform.localEulerAngles.y >= 270f - 0.1f || txt_MeshPro_Finish_Screen_Text.transform.localEulerAngles.y < 90f - 0.1f)
        {
            txt_MeshPro_Finish_Screen_Text.text = "ALL LEVELS\nCOMPLETED";
        }
    }

    /// <summary>
    /// Disables the button, then enables it after flt_Finish_Screen_Button_Start_time seconds. Each
    /// call starts another timer.
    /// </summary>
    public void Start_Finish_Button_Timer()
    {
        btn_Finish_Screen_Button.enabled = false;

        StartCoroutine(IE_Start_Finish_Button_Timer());
    }

    IEnumerator IE_Start_Finish_Button_Timer()
    {
        //  wait a while...
        yield return new WaitForSeconds(flt_Finish_Screen_Button_Start_time);
        
        //  Timer Finished
        btn_Finish_Screen_Button.enabled = true;
    }


    public float flt_Finish_Screen_Button_Start_time;

    public float flt_Outline_Glow_Animation;


    public Button btn_Finish_Screen_Button;

    public TextMeshProUGUI txt_MeshPro_Finish_Screen_Text;

    public string str_Finish_Screen_Message;

    public ParticleSystem
        ps_Particle_System_1,
        ps_Particle_System_2;

    public ParticleSystem[]
        ps_Particle_System_Group_1,
        ps_Particle_System_Group_2,
        ps_Particle_System_Modules,
        ps_Particle_System_Group;

    public float
        flt_Max_Left_X,
        flt_Max_Right_X;
}

/*
 * Drives one text item's Animator, which stays disabled from Start until a caller passes a state
 * name, which is then played from its beginning.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Canvas_Game_Level_UI_Item_Controller : MonoBehaviour {
    public TextMeshProUGUI txt_MeshPro_UI_Item_Text;                        // Stores The Specific TextMeshPro To Animate
    public Animator ani_UI_Item_Text_Animator;                             // Stores The Specific Animator To Animate

    void Start() {
        ani_UI_Item_Text_Animator.enabled = false;
    }

    void Update() {
    }

    public void Set_UI_Control_Effects(string str_Animation_Name) {
        ani_UI_Item_Text_Animator.enabled = true;
        ani_UI_Item_Text_Animator.Play(str_Animation_Name, -1, 0);
    }

    public void Stop_UI_Control_Effects(string str_Animation_Name) {
        ani_UI_Item_Text_Animator.enabled = true;
        // Unlike Set_UI_Control_Effects, this also enables the animator but plays the named state
        // on layer 0 rather than any layer, from time 0.
        ani_UI_Item_Text_Animator.Play(str_Animation_Name, 0, 0);
    }
}

using UnityEngine;
using UnityEngine.UI;

public class Canvas_Game_Level_Start : MonoBehaviour
{
    public UnityEngine.UI.Button btn_Start_Button;
    public GameObject obj_Game_Level;

    private void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void OnClick_Start_Game_Level() {
        obj_Game_Level.GetComponent<Game_Level>().Start_Game_Level();
    }
}

/*
 * Keeps the player's level progress and three switches (volume, final fireworks screen, purchase)
 * in a small binary file under Application.persistentDataPath. Start loads the file before the
 * other components on the same GameObject refresh the menu, the purchase text and the ads, so they
 * read the loaded values. Save_Current_Level clamps the level numbers and rewrites the whole file,
 * and Load_Current_Level reads the fields back in the same order.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class Configure_Start_Menu : MonoBehaviour
{
    private const string FILE_NAME = "/Saved_Game_Levels.lnm";
    public int int_Level_Current;
    public int int_Level_Achieved;
    public int int_Max_Levels;
    public bool bol_Is_Final_Level;
    public bool bol_Enable_Volume;
    public bool bol_Enable_Final_FW_Screen;
    public GameObject go_Volume_Button;
    public bool bol_Enable_Purchase;
    // Start is called before the first frame update
    void Start()
    {
        bol_Is_Final_Level = false;
        Load_Current_Level();
        GetComponent<Menu_Canvas_Interface>().Refresh_Menu_Button_Status();
        GetComponent<Game_Controller>().Set_Purchase_Text();
        GetComponent<AD_Manager>().Init_ADS(bol_Enable_Purchase);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Load_Current_Level()
    {
        if (File.Exists(Application.persistentDataPath + FILE_NAME))
        {
            FileStream fileStream = File.Open(Application.persistentDataPath + FILE_NAME, FileMode.Open);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            // The file holds two Int32 values and then three booleans, in the order
            // Save_Current_Level writes them; a shorter or reordered file makes these reads throw
            // or assign the wrong fields.
            int_Level_Current = binaryReader.ReadInt32();
            int_Level_Achieved = binaryReader.ReadInt32();
            bol_Enable_Volume = binaryReader.ReadBoolean();
            bol_Enable_Final_FW_Screen = binaryReader.ReadBoolean();
            go_Volume_Button.GetComponent<Button_Action_Volume>().Enable_Volume_Button(bol_Enable_Volume);
            bol_Enable_Purchase = binaryReader.ReadBoolean();
            binaryReader.Close();
        }
        else
        {
            // With no save file yet, progress starts at level 1, the volume button is on, and the
            // fireworks screen and purchase are off.
            int_Level_Current = 1;
            int_Level_Achieved = 1;
            go_Volume_Button.GetComponent<Button_Action_Volume>().Enable_Volume_Button(true);
            bol_Enable_Final_FW_Screen = false; //First run
            bol_Enable_Purchase = false; //First run
        }
    }

    public void Save_Current_Level()
    {
        FileStream fileStream = File.Create(Application.persistentDataPath + FILE_NAME);
        BinaryWriter binaryWriter = new BinaryWriter(fileStream);
        // Example with int_Max_Levels 50: current 51 sets both values to 50; current 7 with
        // achieved 5 raises achieved to 7; current 3 with achieved 7 lowers current to 2.
        if (int_Level_Current > int_Max_Levels)
        {
            int_Level_Achieved = int_Max_Levels;
            int_Level_Current = int_Max_Levels;
        }
        else if (int_Level_Current >= int_Level_Achieved)
        {
            int_Level_Achieved = int_Level_Current;
        }
        else
        {
            int_Level_Current--;
        }
        binaryWriter.Write(int_Level_Current);
        binaryWriter.Write(int_Level_Achieved);
        binaryWriter.Write(bol_Enable_Volume);
        binaryWriter.Write(bol_Enable_Final_FW_Screen);
        binaryWriter.Write(bol_Enable_Purchase);
        binaryWriter.Close();
    }
}

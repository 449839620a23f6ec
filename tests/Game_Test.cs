using System;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the scene through example/Scene.cs with a fresh save folder and seeded rolls, and drives
/// it as a player would.
/// </summary>
public abstract class Game_Test : IDisposable
{
    protected readonly string str_Save_Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly StringWriter sw_Output = new StringWriter();
    readonly TextWriter tw_Console = Console.Out;

    protected Game_Test()
    {
        Directory.CreateDirectory(str_Save_Folder);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", str_Save_Folder);
        Console.SetOut(sw_Output);
        Start_Game();
    }

    /// <summary>Builds the scene and runs its first frame, as the start does.</summary>
    protected void Start_Game()
    {
        UnityEngine.Random.InitState(7);
        Scene.Build();
        Host.Frame();
    }

    public void Dispose()
    {
        Console.SetOut(tw_Console);
        Time.timeScale = 1;
        Directory.Delete(str_Save_Folder, true);
    }

    /// <summary>What the game and the stand-ins printed since the last call.</summary>
    protected string Output()
    {
        string str_Out = sw_Output.ToString();
        sw_Output.GetStringBuilder().Clear();
        return str_Out;
    }

    /// <summary>Writes the save file the way Configure_Start_Menu.Save_Current_Level does.</summary>
    protected void Write_Save(int int_Current, int int_Achieved, bool bol_Volume, bool bol_Final_FW, bool bol_Purchase)
    {
        using BinaryWriter bw_Save = new BinaryWriter(File.Create(Path.Combine(str_Save_Folder, "Saved_Game_Levels.lnm")));
        bw_Save.Write(int_Current);
        bw_Save.Write(int_Achieved);
        bw_Save.Write(bol_Volume);
        bw_Save.Write(bol_Final_FW);
        bw_Save.Write(bol_Purchase);
    }

    protected static void Run(string str_Command) => Program.Run_Command(str_Command);
    protected static string Show() => Program.Show();
    protected static GameObject Find(string str_Name) => Host.Active_Objects().FindLast(go => go.name == str_Name);
    protected static T Manager<T>() => Scene.go_Game_Manager.GetComponent<T>();
    protected static Game_Level Level() => Manager<Game_Controller>().obj_Game_Level.GetComponent<Game_Level>();
    protected static string Text_Of(string str_Name) => Find(str_Name).GetComponent<TextMeshProUGUI>().text;

    /// <summary>Opens level N from the menu, presses Start and waits out Ready-Set-Go.</summary>
    protected void Play_Level(int int_Level)
    {
        Run("tap Level_" + int_Level.ToString("000"));
        Run("tap Start");
        Run("wait 3.1");
    }

    /// <summary>Waits until an item of the wanted kind flies inside the shoot bounds, then clicks it.</summary>
    protected GameObject Shoot(Func<Sprite, bool> fn_Wanted)
    {
        for (int int_Frame = 0; int_Frame < 3600; int_Frame++)
        {
            foreach (GameObject go_Item in GameObject.FindGameObjectsWithTag("PreFab_Throw_Object"))
            {
                Vector3 vec3_Pos = go_Item.transform.position;
                if (fn_Wanted(go_Item.GetComponent<SpriteRenderer>().sprite) && Math.Abs(vec3_Pos.x) < 8 && vec3_Pos.y > -3.5f && vec3_Pos.y < 4.5f)
                {
                    Vector3 vec3_Screen = Camera.main.WorldToScreenPoint(vec3_Pos);
                    Host.Click(vec3_Screen.x, vec3_Screen.y);
                    return go_Item;
                }
            }
            Host.Frame();
        }
        throw new Exception("no such item flew by");
    }

    protected bool Is_Goal(Sprite spr_Item) => Level().lst_Selected_Items_List.Contains(spr_Item);
}

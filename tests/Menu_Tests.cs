/*
 * Drives the menu side of the game with text commands and checks the screen dump, the log and the
 * managers' fields. Run feeds taps, waits and clicks. Show returns the visible canvases and
 * widgets as text. Output returns the log of audio, ad and link lines. A bare Output() call
 * empties that log, so the next call holds only what the following steps wrote. Tests begin at the
 * start menu with only level 1 open. Restarting with Start_Game, after Write_Save or after a
 * change, shows which values were saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu and its screens: start-up, level select, pause, about, purchase, volume, final screen, config panel.</summary>
public class Menu_Tests : Game_Test
{
    /// <summary>
    /// Reads the label of a UnityEngine.UI.Text on the named object; the config panel's counts and
    /// names are checked this way.
    /// </summary>
    static string Legacy_Text(string str_Name) => Find(str_Name).GetComponent<Text>().text;
    /// <summary>
    /// Sends one tap per pass, so a count of zero or less sends none; the config test uses it to
    /// push counters into their limits.
    /// </summary>
    static void Tap_Times(string str_Name, int int_Times) { for (int int_Loop = 0; int_Loop < int_Times; int_Loop++) Run("tap " + str_Name); }

    [Fact]
    public void Start_Up_Opens_Reached_Levels_Only()
    {
        string str_Screen = Show();
        Assert.Contains("button Level_001 \"001\" enabled, interactable", str_Screen);
        Assert.Contains("button Level_002 \"002\" disabled, not interactable", str_Screen);
        // Start-up puts the banner at the top; the about screen moves it to the bottom and back.
        Assert.Contains("[ads] banner shown at Top", Output());
        // With level 1 reached the limit is 0.067, the same value the scroll theory below gets for
        // achieved level 7.
        Assert.Equal(0.067f, Manager<Menu_Canvas_Interface>().flt_Hor_ScrollBar_Limit_Pos);

        // Level_002 is disabled, so the tap must do nothing: no click sound even after a second,
        // no level built, and the menu still up.
        Run("tap Level_002");
        Run("wait 1");
        Assert.DoesNotContain("[audio]", Output());
        Assert.Null(Manager<Game_Controller>().obj_Game_Level);
        Assert.Contains("[Menu_Canvas]", Show());

        // Reaching level 5 through a save and a restart shows the open range is read from the
        // save: 005 opens, 006 stays shut.
        Write_Save(5, 5, true, false, false);
        Start_Game();
        str_Screen = Show();
        Assert.Contains("button Level_005 \"005\" enabled, interactable", str_Screen);
        Assert.Contains("button Level_006 \"006\" disabled, not interactable", str_Screen);
    }

    [Fact]
    public void Level_Button_Opens_The_Level_Start_Screen()
    {
        // Empties the log so the click and ad lines below come only from this tap.
        Output();
        Run("tap Level_001");
        string str_Out = Output();
        Assert.Contains("[audio] Button_Click_Levels", str_Out);
        Assert.Contains("[ads] interstitial shown", str_Out);

        string str_Screen = Show();
        Assert.Contains("text Start_Text \"START LEVEL 001\"", str_Screen);
        Assert.DoesNotContain("[Menu_Canvas]", str_Screen);
        // The start screen's two-digit labels come from the level's first goal entry and its
        // bullet count, so each is compared with the live value formatted "00", for example 3 as
        // "03".
        Game_Level obj_Level = Level();
        int int_Left = obj_Level.ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left;
        int int_Hit = obj_Level.ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit;
        Assert.Contains("text Item_Left_1 \"" + int_Left.ToString("00") + "\"", str_Screen);
        Assert.Contains("text Item_Hit_1 \"" + int_Hit.ToString("00") + "\"", str_Screen);
        Assert.Contains("text Bullets_Text \"" + obj_Level.int_Bullets.ToString("00") + "\"", str_Screen);
        // Defaults of the config panel: a margin of 1 and 3 extra bullets for one goal.
        Assert.Equal(1, int_Left - int_Hit);
        Assert.Equal(int_Hit + 3, obj_Level.int_Bullets);
    }

    [Fact]
    public void Back_Button_Pauses_And_Yes_Returns_To_Menu()
    {
        Play_Level(1);
        // Waits up to 600 frames for the first thrown item; if none appears, the [0] index below
        // throws and the test fails.
        for (int int_Frame = 0; int_Frame < 600 && GameObject.FindGameObjectsWithTag("PreFab_Throw_Object").Length == 0; int_Frame++) Host.Frame();
        GameObject go_Item = GameObject.FindGameObjectsWithTag("PreFab_Throw_Object")[0];

        Run("tap Level_Back");
        // Pausing sets timeScale to 0, so the item must not move through a whole second of
        // waiting.
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("[Pause_Canvas]", Show());
        Vector3 vec3_Paused = go_Item.transform.position;
        Run("wait 1");
        Assert.Equal(vec3_Paused, go_Item.transform.position);

        Run("tap Pause_No");
        // Pause_No restores timeScale 1, and the same item moves again within half a second.
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain("[Pause_Canvas]", Show());
        Run("wait 0.5");
        Assert.NotEqual(vec3_Paused, go_Item.transform.position);

        Run("tap Level_Back");
        // Pause_Yes tears the level down: after 1.5 s the menu is back, no object tagged
        // obj_Game_Level remains and timeScale is 1 again, so the menu is not left frozen by the
        // pause.
        Run("tap Pause_Yes");
        Run("wait 1.5");
        string str_Screen = Show();
        Assert.Contains("[Menu_Canvas]", str_Screen);
        Assert.DoesNotContain("[Game_Level_Canvas]", str_Screen);
        Assert.Empty(GameObject.FindGameObjectsWithTag("obj_Game_Level"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void About_Screen_Moves_Banner_And_Opens_Links()
    {
        Output();
        Run("tap Info");
        Run("wait 1");
        Assert.Contains("[About_Canvas]", Show());
        Assert.DoesNotContain("[Menu_Canvas]", Show());
        Assert.Contains("[ads] banner shown at Bottom", Output());

        // Each link tap plays the click; the regex counts "[url] http" lines, so each of links 1
        // to 9 must open exactly one address.
        for (int int_Link = 1; int_Link <= 10; int_Link++)
        {
            Run("tap Link_" + int_Link);
            string str_Out = Output();
            Assert.Contains("[audio] Button_Click_Levels", str_Out);
            // URL_Link_10 plays the click but opens no address.
            Assert.Equal(int_Link <= 9 ? 1 : 0, Regex.Matches(str_Out, @"\[url\] http").Count);
        }

        Run("tap About_Back");
        Run("wait 1");
        Assert.Contains("[Menu_Canvas]", Show());
        Assert.DoesNotContain("[About_Canvas]", Show());
        // Back on the menu the banner returns to the top.
        Assert.Contains("[ads] banner shown at Top", Output());
    }

    [Fact]
    public void Purchase_Is_Unpaid_Until_Processed_And_Then_Saved()
    {
        Configure_Start_Menu obj_Start_Menu = Manager<Configure_Start_Menu>();
        Run("tap Purchase");
        Run("wait 1");
        Assert.Contains("[Purchase_Screen]", Show());

        // Console.Error is swapped for a StringWriter so the purchase failure message can be read;
        // the finally restores the stream even if the tap throws.
        TextWriter tw_Error = Console.Error;
        StringWriter sw_Log = new StringWriter();
        Console.SetError(sw_Log);
        try { Run("tap Buy"); }
        finally { Console.SetError(tw_Error); }
        Assert.Contains("OnPurchaseFailed", sw_Log.ToString());
        // A failed purchase leaves the purchase flag false.
        Assert.False(obj_Start_Menu.bol_Enable_Purchase);

        Run("tap Purchase_Back");
        Run("wait 1");
        Assert.Contains("[Menu_Canvas]", Show());
        Assert.DoesNotContain("[Purchase_Screen]", Show());

        // Calling ProcessPurchase directly with the full-version non-consumable product sets the
        // flag and rewrites the purchase screen's text.
        Manager<IAPurchace>().ProcessPurchase(new PurchaseEventArgs(new Product(IAPurchace.FULL_VERSION, ProductType.NonConsumable)));
        Assert.True(obj_Start_Menu.bol_Enable_Purchase);
        Assert.StartsWith("<size=120%><u><b>You have purchased", Manager<Game_Controller>().txt_Purchase_Screen_Text_Purchase.text);

        Output();
        // After the restart the flag is still true, so it was saved; with it set, start-up logs no
        // ad line, and the purchase screen shows the bought text with Buy disabled.
        Start_Game();
        Assert.True(Manager<Configure_Start_Menu>().bol_Enable_Purchase);
        Assert.DoesNotContain("[ads]", Output());
        Run("tap Purchase");
        Run("wait 1");
        Assert.StartsWith("<size=120%><u><b>You have purchased", Text_Of("Purchase_Text"));
        Assert.Contains("button Buy disabled", Show());
    }

    [Fact]
    public void Volume_Toggle_Mutes_And_Is_Saved()
    {
        // One tap clears the volume flag and swaps the button sprite to Volume_Off; the level tap
        // afterwards logs no audio line.
        Run("tap Volume");
        Assert.False(Manager<Configure_Start_Menu>().bol_Enable_Volume);
        Assert.Equal("Volume_Off", Find("Volume").GetComponent<Image>().sprite.name);
        Output();
        Run("tap Level_001");
        Assert.DoesNotContain("[audio]", Output());

        // The restart shows the muted state and its sprite were saved.
        Start_Game();
        Assert.False(Manager<Configure_Start_Menu>().bol_Enable_Volume);
        Assert.Equal("Volume_Off", Find("Volume").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void Final_Screen_Fireworks_Text_And_Button()
    {
        // Starts from a save at level 50 with the fourth flag true, unlike the start-up test, then
        // opens the final screen from the menu's fireworks button.
        Write_Save(50, 50, true, true, false);
        Start_Game();
        Output();
        Run("tap Fire_Works_Button");
        Run("wait 0.6");
        Assert.Contains("[Final_Screen]", Show());
        Assert.DoesNotContain("[Menu_Canvas]", Show());
        Button btn_Final = Find("Final_Button").GetComponent<Button>();
        // The final button starts disabled; the loop below notes when it turns on.
        Assert.False(btn_Final.enabled);

        List<string> lst_Texts = new List<string> { Text_Of("Final_Text") };
        float flt_Enabled_At = -1;
        // Samples every 0.1 s for 10 s. A text is kept only when it differs from the last one
        // kept, so the list holds the order of changes. The first step with the button enabled is
        // also recorded.
        for (int int_Step = 1; int_Step <= 100; int_Step++)
        {
            Run("wait 0.1");
            if (Text_Of("Final_Text") != lst_Texts[lst_Texts.Count - 1]) lst_Texts.Add(Text_Of("Final_Text"));
            if (flt_Enabled_At < 0 && btn_Final.enabled) flt_Enabled_At = int_Step * 0.1f;
        }
        Assert.Equal(new[] { "ALL LEVELS\nCOMPLETED", "WELL\nDONE", "ALL LEVELS\nCOMPLETED" }, lst_Texts);
        // The time counts from the start of sampling, 0.6 s after the tap; the 2.8 to 3.2 s window
        // allows for the 0.1 s steps.
        Assert.InRange(flt_Enabled_At, 2.8f, 3.2f);
        // Three fireworks: more bursts than that means they relaunched.
        Assert.True(Regex.Matches(Output(), @"\[audio\] Fire_Works_Explosion").Count > 3);

        Run("tap Final_Button");
        Run("wait 1");
        Assert.Contains("[Menu_Canvas]", Show());
        Assert.DoesNotContain("[Final_Screen]", Show());
    }

    [Fact]
    public void Config_Panel_Steps_Counts_That_Reach_The_Level()
    {
        // The panel's component is taken from the scene object so its fields can be checked beside
        // the labels.
        CANVAS_CONFIG obj_Config = Scene.go_Config_Canvas.GetComponent<CANVAS_CONFIG>();
        Run("tap Config");
        Assert.Contains("[Config_Canvas]", Show());
        // A fresh panel opens on ITEM LEFT with counts 1, 2 and 3.
        Assert.Equal("ITEM LEFT", Legacy_Text("Toggle_Name"));
        Assert.Equal(new[] { "1", "2", "3" }, new[] { Legacy_Text("Count_1"), Legacy_Text("Count_2"), Legacy_Text("Count_3") });

        Run("tap Text_LB_1_Up");
        Assert.Equal("2", Legacy_Text("Count_1"));
        // From 2, ten more taps would reach 12, but the count stops at 10; the twelve down taps
        // then stop at 0, so both ends are clamped.
        Tap_Times("Text_LB_1_Up", 10);
        Assert.Equal(10, obj_Config.int_Extra_Throw_Object_Selected_Left_1);
        Assert.Equal("10", Legacy_Text("Count_1"));
        Tap_Times("Text_LB_1_Dn", 12);
        Assert.Equal(0, obj_Config.int_Extra_Throw_Object_Selected_Left_1);
        Assert.Equal("0", Legacy_Text("Count_1"));

        // The toggle switches the same three counters to the bullet values 3, 4 and 5.
        Run("tap Toggle_LB_Name_Val");
        Assert.Equal("BULLETS", Legacy_Text("Toggle_Name"));
        Assert.Equal(new[] { "3", "4", "5" }, new[] { Legacy_Text("Count_1"), Legacy_Text("Count_2"), Legacy_Text("Count_3") });

        // Speed steps by 0.01: from 0.25 up to 0.26, then two down to 0.24. It is compared to four
        // decimals to absorb float error.
        Run("tap Text_Speed_Up");
        Assert.Equal(0.26f, obj_Config.flt_Sp_Base, 4);
        Run("tap Text_Speed_Dn");
        Run("tap Text_Speed_Dn");
        Assert.Equal(0.24f, obj_Config.flt_Sp_Base, 4);

        // Reset restores speed 0.25 and a margin of 1, and rewrites the speed label.
        Run("tap Reset_Config");
        Assert.Equal(0.25f, obj_Config.flt_Sp_Base);
        Assert.Equal(1, obj_Config.int_Extra_Throw_Object_Selected_Left_1);
        Assert.Equal("0.25", Legacy_Text("Speed_Base"));

        // Reset leaves the toggle on BULLETS, so these three taps lift bullets from 3 to 6. After
        // the toggle, two taps lift the item margin from 1 to 3, as the check below shows.
        Tap_Times("Text_LB_1_Up", 3);
        Run("tap Toggle_LB_Name_Val");
        Tap_Times("Text_LB_1_Up", 2);
        Assert.Equal(new[] { "ITEM LEFT", "3" }, new[] { Legacy_Text("Toggle_Name"), Legacy_Text("Count_1") });
        Run("tap Config_Back");
        Assert.DoesNotContain("[Config_Canvas]", Show());

        // Level 1 is built with the panel's values: left minus hit is 3 and bullets are hit plus
        // 6.
        Run("tap Level_001");
        Game_Level obj_Level = Level();
        int int_Hit = obj_Level.ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit;
        Assert.Equal(3, obj_Level.ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left - int_Hit);
        Assert.Equal(int_Hit + 6, obj_Level.int_Bullets);
    }

    [Fact]
    public void Save_File_Round_Trips_And_Clamps()
    {
        Configure_Start_Menu obj_Start_Menu = Manager<Configure_Start_Menu>();
        // Saves, then overwrites every field with -1 or false so loaded values cannot be
        // leftovers. It then loads and returns the five values as one string.
        Func<string> fn_Saved_And_Loaded = () =>
        {
            obj_Start_Menu.Save_Current_Level();
            obj_Start_Menu.int_Level_Current = obj_Start_Menu.int_Level_Achieved = -1;
            obj_Start_Menu.bol_Enable_Volume = obj_Start_Menu.bol_Enable_Final_FW_Screen = obj_Start_Menu.bol_Enable_Purchase = false;
            obj_Start_Menu.Load_Current_Level();
            return string.Join(" ", obj_Start_Menu.int_Level_Current, obj_Start_Menu.int_Level_Achieved,
                obj_Start_Menu.bol_Enable_Volume, obj_Start_Menu.bol_Enable_Final_FW_Screen, obj_Start_Menu.bol_Enable_Purchase);
        };

        obj_Start_Menu.int_Level_Current = 12;
        obj_Start_Menu.int_Level_Achieved = 12;
        obj_Start_Menu.bol_Enable_Volume = obj_Start_Menu.bol_Enable_Final_FW_Screen = obj_Start_Menu.bol_Enable_Purchase = true;
        // In-range levels and all three flags come back unchanged.
        Assert.Equal("12 12 True True True", fn_Saved_And_Loaded());

        // Current 51 is past the top and comes back as 50; achieved 30 also comes back as 50.
        obj_Start_Menu.int_Level_Current = 51;
        obj_Start_Menu.int_Level_Achieved = 30;
        Assert.Equal("50 50 True True True", fn_Saved_And_Loaded());

        // Replaying a lower level: the code as written steps current down by one.
        obj_Start_Menu.int_Level_Current = 3;
        obj_Start_Menu.int_Level_Achieved = 10;
        Assert.Equal("2 10 True True True", fn_Saved_And_Loaded());
    }

    [Theory]
    [InlineData(7, 0.067f)]
    [InlineData(8, 0.21f)]
    [InlineData(15, 0.353f)]
    [InlineData(22, 0.49f)]
    [InlineData(29, 0.633f)]
    [InlineData(36, 0.776f)]
    [InlineData(43, 1f)]
    public void Scroll_Limit_Follows_The_Band_Of_The_Achieved_Level(int int_Achieved, float flt_Limit)
    {
        // Each row pairs an achieved level with its scroll limit. 7 and 8 sit on either side of
        // the first step, and the rest are seven apart up to 43, whose limit is 1.
        Menu_Canvas_Interface obj_Menu = Manager<Menu_Canvas_Interface>();
        Manager<Configure_Start_Menu>().int_Level_Achieved = int_Achieved;
        // Refresh sets the current position to (achieved − 1) / 50 and moves the scroll rect there
        // at once; for 8 that is 7 / 50 = 0.14.
        obj_Menu.Refresh_Menu_Scroll_Position();
        float flt_Current = (int_Achieved - 1f) / 50f;
        Assert.Equal(flt_Limit, obj_Menu.flt_Hor_ScrollBar_Limit_Pos);
        Assert.Equal(flt_Current, obj_Menu.flt_Hor_ScrollBar_Current_Pos);
        Assert.Equal(flt_Current, obj_Menu.sr_level_Menu_Scroll_Rect.horizontalNormalizedPosition);
        // After one frame the scroll rect is held at or below the limit: for 7 the current 0.12 is
        // cut to 0.067, while for 8 the 0.14 stays below 0.21.
        Host.Frame();
        Assert.Equal(Math.Min(flt_Current, flt_Limit), obj_Menu.sr_level_Menu_Scroll_Rect.horizontalNormalizedPosition);
    }
}

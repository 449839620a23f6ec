/*
 * Plays level 1, and level 50 from a save, with taps, clicks and frame stepping. It checks how
 * thrown items fly, shooting, winning, each way to lose and the special items. Items are found by
 * the PreFab_Throw_Object tag and told apart by sprite name. Left and Hit read the level's first
 * goal entry; the gap between them is the margin of goal items that may pass unshot. Several tests
 * first raise that margin through the config panel so play goes on while they wait. Shoot_Special
 * uses reflection to force specials until the wanted one flies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 3 to 5 (play, shoot, result) and the fail and special rules they rest on.</summary>
public class Play_Tests : Game_Test
{
    // Job 3
    [Fact]
    public void Start_Runs_Ready_Set_Go_Then_Items_Fly_Their_Arcs_And_A_Missed_Goal_Costs_Margin()
    {
        Run("tap Level_001");
        Run("tap Start");
        // For almost three seconds after Start the countdown image is up and no item has been
        // thrown.
        Run("wait 2.9");
        Assert.Contains("image Ready_Set_Go Ready_Set_Go", Show());
        Assert.Empty(Items());
        int int_Left = Left(), int_Hit = Hit();

        GameObject go_Item = null;
        // The assignment inside the lambda keeps the first moving goal item; the path loop below
        // follows it.
        Frames_Until(() => (go_Item = Items().Find(go => go.GetComponent<Throw_Object_Prefab>().bol_Move_Object && Is_Goal(Sprite_Of(go)))) != null);
        Assert.DoesNotContain("Ready_Set_Go", Show());
        float flt_Start_Time = Time.time;
        List<Vector3> lst_Path = new List<Vector3>();
        // Records the item's position each frame until it is destroyed, which Unity's == reports
        // as null.
        Frames_Until(() => { if (go_Item == null) return true; lst_Path.Add(go_Item.transform.position); return false; });

        // A goal flies about four seconds, from 10.5 to 11 units off centre to the same distance
        // on the other side. Multiplying the last x by the sign of −first x makes a crossing
        // positive.
        Assert.InRange(Time.time - flt_Start_Time, 3.5f, 4.5f);
        Assert.InRange(Math.Abs(lst_Path[0].x), 10.5f, 11f);
        Assert.InRange(lst_Path[^1].x * Math.Sign(-lst_Path[0].x), 10.5f, 11f);
        // The height stays within ±5 and differs at mid-flight, so the path is an arc rather than
        // a flat line.
        Assert.True(lst_Path.TrueForAll(vec3 => vec3.y >= -5 && vec3.y <= 5));
        Assert.NotEqual(lst_Path[0].y, lst_Path[lst_Path.Count / 2].y);
        // A goal let past costs one from Left while Hit stays, and the label shows the new Left
        // with two digits.
        Assert.Equal((int_Left - 1, int_Hit), (Left(), Hit()));
        Assert.Equal((int_Left - 1).ToString("00"), Text_Of("Item_Left_1"));
    }

    // Job 4
    [Fact]
    public void A_Shot_In_Bounds_Costs_A_Bullet_And_Hits_The_Item_Under_It_Outside_Costs_Nothing()
    {
        // The wider margin keeps the level running while goal items pass between shots.
        Widen_Goal_Margin();
        Play_Level(1);
        int int_Bullets = Level().int_Bullets, int_Left = Left(), int_Hit = Hit();
        Output();

        // A goal shot costs a bullet, lowers both Left and Hit by one, plays shot and explosion
        // sounds, and leaves its explosion sprite hidden.
        Shoot(Is_Goal);
        Assert.Equal((int_Bullets - 1).ToString("00"), Text_Of("Bullets_Text"));
        Assert.Equal((int_Left - 1, int_Hit - 1), (Left(), Hit()));
        string str_Out = Output();
        Assert.Contains("[audio] Shot", str_Out);
        Assert.Contains("[audio] Expolsion", str_Out);
        Assert.False(Last_Explosion().GetComponent<SpriteRenderer>().enabled);

        // A wrong item also costs a bullet, marks one strike as X and shows its explosion sprite.
        Shoot(Is_Wrong);
        Assert.Equal(int_Bullets - 2, Level().int_Bullets);
        Assert.Equal("X", Text_Of("Strikes_Text"));
        Assert.True(Last_Explosion().GetComponent<SpriteRenderer>().enabled);

        Output();
        // These clicks fall outside the shoot bounds, so the bullet count and its label stay put
        // and no shot sound is logged.
        foreach (string str_Click in new[] { "click 90 500", "click 2110 500", "click 150 50" }) Run(str_Click);
        Assert.Equal(int_Bullets - 2, Level().int_Bullets);
        Assert.Equal((int_Bullets - 2).ToString("00"), Text_Of("Bullets_Text"));
        Assert.DoesNotContain("[audio] Shot", Output());
    }

    // Job 5
    [Fact]
    public void A_Win_Shows_The_Result_And_Its_End_Button_Saves_And_Opens_The_Next_Level()
    {
        Assert.Contains("button Level_002 \"002\" disabled", Show());
        Play_Level(1);
        while (Hit() > 0) Shoot(Is_Goal);
        // Every shot hit a goal until Hit reached 0, hence accuracy 100; 0.6 s after the win the
        // result is up with the end button still disabled.
        Run("wait 0.6");
        string str_Screen = Show();
        Assert.Contains("CONGRATULATIONS!", str_Screen);
        Assert.Contains("LEVEL 001 COMPLETED", str_Screen);
        Assert.Contains("SHOOT ACCURACY IS 100", str_Screen);
        Assert.Contains("button Level_End disabled", str_Screen);
        Assert.Single(GameObject.FindGameObjectsWithTag("PreFab_Confetti_PE"));
        Assert.Contains("[audio] Celebration", Output());

        Run("wait 1.5");
        // The end button is enabled by 2.1 s after the win.
        Assert.Contains("button Level_End enabled", Show());
        Run("tap Level_End");
        Run("wait 1.5");
        str_Screen = Show();
        Assert.Contains("[Menu_Canvas]", str_Screen);
        Assert.Contains("button Level_002 \"002\" enabled", str_Screen);
        // The end tap saves progress to Saved_Game_Levels.lnm in the save folder, and the restart
        // keeps level 2 open.
        Assert.True(File.Exists(Path.Combine(str_Save_Folder, "Saved_Game_Levels.lnm")));
        Start_Game();
        Assert.Contains("button Level_002 \"002\" enabled", Show());
    }

    [Fact]
    public void The_End_Button_After_Winning_Level_50_Leads_To_The_Final_Screen()
    {
        Write_Save(50, 50, true, false, false);
        Start_Game();
        // The shooting loop runs while bol_Start_Game is true, which lasts until the level ends.
        Play_Level(50);
        while (Level().bol_Start_Game) Shoot(Is_Goal);
        Assert.Contains("LEVEL 050 COMPLETED", Show());
        // 2.1 s covers the same delay before the end button turns on as in the level 1 win.
        Run("wait 2.1");
        Run("tap Level_End");
        Run("wait 1.5");
        string str_Screen = Show();
        Assert.Contains("[Final_Screen]", str_Screen);
        Assert.DoesNotContain("[Menu_Canvas]", str_Screen);
    }

    // Job 5 and the fail rules: each way to lose, played until the level ends
    [Theory]
    [InlineData("wrong", "HIT THREE WRONG ITEMS")]
    [InlineData("wait", "RUN OUT OF THE\nABOVE ITEM")]
    [InlineData("miss", "NOT ENOUGH BULLETS\nTO COMPLETE LEVEL")]
    [InlineData("S001", "DO NOT SHOOT THE\nEVIL PUMPKIN")]
    public void A_Loss_Shows_Bad_Luck_With_Its_Reason_And_Fades_The_Colour_Out(string str_Play, string str_Reason)
    {
        // The wait case keeps the default margin so passing goals end the level; the others widen
        // it so only their own play can end it.
        if (str_Play != "wait") Widen_Goal_Margin();
        Play_Level(1);
        if (str_Play == "wait") Frames_Until(() => !Level().bol_Start_Game);
        for (int int_Turn = 0; Level().bol_Start_Game; int_Turn++)
        {
            // Twenty turns is the limit before the test gives up on the level ending.
            Assert.True(int_Turn < 20, "the level never ended");
            if (str_Play == "wrong") Shoot(Is_Wrong);
            else if (str_Play == "miss") Miss();
            else Shoot_Special("S001");
        }
        string str_Screen = Show();
        Assert.Contains("BAD LUCK!", str_Screen);
        // The screen dump shows a line break as " / ", so the reason is compared in that form.
        Assert.Contains(str_Reason.Replace("\n", " / "), str_Screen);
        // The colour fades in steps. Post-processing is off on the result screen. After 2.2 s it
        // is on with a saturation of 0.1 or more but below 1. After 2 s more the saturation is
        // 0.00.
        Assert.Contains("post-processing: off", str_Screen);
        Run("wait 2.2");
        Assert.Matches("post-processing: on, saturation 0\\.[1-9]", Show());
        Run("wait 2");
        Assert.Contains("post-processing: on, saturation 0.00", Show());
    }

    // The special rules
    [Fact]
    public void Extra_Bullets_And_Extra_Life_Specials_Refill_Within_Their_Limits()
    {
        Play_Level(1);
        int int_Bullets = Level().int_Bullets, int_Left = Left();
        Shoot_Special("S002");
        // The S002 shot costs one bullet and adds int_Special_Bullets.
        Assert.Equal(int_Bullets - 1 + Level().int_Special_Bullets, Level().int_Bullets);
        Shoot_Special("S003");
        Assert.Equal(int_Bullets + 2, Level().int_Bullets);
        // Left is at its start value, and the S003 shot does not raise it past that.
        Assert.Equal(int_Left, Left());

        // Once a passing goal has lowered Left, the next S003 brings it back to the start value,
        // and the label follows.
        Frames_Until(() => Left() < int_Left);
        Shoot_Special("S003");
        Assert.Equal(int_Left, Left());
        Assert.Equal(int_Left.ToString("00"), Text_Of("Item_Left_1"));
    }

    [Theory]
    [InlineData("S004", "flt_Throw_Object_Rotation_Speed_Modifier", 0f)]
    [InlineData("S005", "flt_Throw_Object_Speed_Modifier", 0.5f)]
    public void Stop_Rotation_And_Slow_Down_Specials_Hold_Every_Item_For_Five_Seconds(string str_Special, string str_Modifier, float flt_Value)
    {
        Widen_Goal_Margin();
        Play_Level(1);
        int int_Bullets = Level().int_Bullets;
        // The bullet count is unchanged after the shot. The modifier is set on the level and on
        // every flying item, still holds at 4.9 s and is back to 1 by 5.1 s.
        Shoot_Special(str_Special);
        Assert.Equal(int_Bullets, Level().int_Bullets);
        Assert.All(Modifiers(str_Modifier), flt => Assert.Equal(flt_Value, flt));
        Run("wait 4.9");
        Assert.All(Modifiers(str_Modifier), flt => Assert.Equal(flt_Value, flt));
        Run("wait 0.2");
        Assert.All(Modifiers(str_Modifier), flt => Assert.Equal(1f, flt));
    }

    // Helpers
    static List<GameObject> Items() => new List<GameObject>(GameObject.FindGameObjectsWithTag("PreFab_Throw_Object"));
    static Sprite Sprite_Of(GameObject go_Item) => go_Item.GetComponent<SpriteRenderer>().sprite;
    static int Left() => Level().ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Left;
    static int Hit() => Level().ary_Throw_Object_Selected[0].int_Throw_Object_Selected_Hit;
    static GameObject Last_Explosion() => GameObject.FindGameObjectsWithTag("Prefab_Explosion_Throw_Object")[^1];
    /// <summary>
    /// Wrong items have sprite names starting with L and are not goals.
    /// </summary>
    bool Is_Wrong(Sprite spr_Item) => spr_Item.name.StartsWith("L") && !Is_Goal(spr_Item);

    /// <summary>The level's modifier and each flying item's.</summary>
    static List<float> Modifiers(string str_Field)
    {
        // Reads the named public field by reflection from the level and from each flying item's
        // Throw_Object_Prefab; the field must be a float for the casts to succeed.
        List<float> lst_Values = new List<float> { (float)typeof(Game_Level).GetField(str_Field).GetValue(Level()) };
        foreach (GameObject go_Item in Items()) lst_Values.Add((float)typeof(Throw_Object_Prefab).GetField(str_Field).GetValue(go_Item.GetComponent<Throw_Object_Prefab>()));
        return lst_Values;
    }

    /// <summary>Runs frames until the condition holds, for at most a minute of play.</summary>
    static void Frames_Until(Func<bool> fn_Done)
    {
        // The condition is checked before each frame, so a condition already true runs no frame;
        // the 3600 cap is 60 s at 60 frames a second.
        for (int int_Frame = 0; !fn_Done(); int_Frame++)
        {
            Assert.True(int_Frame < 3600, "waited a minute in vain");
            Host.Frame();
        }
    }

    /// <summary>Raises the goal margin of levels 1 to 15 to 10 through the config panel, so play goes on while goal items pass.</summary>
    static void Widen_Goal_Margin()
    {
        Run("tap Config");
        // The panel opens on ITEM LEFT with a margin of 1, so nine taps reach 10, the panel's top
        // value.
        for (int int_Tap = 0; int_Tap < 9; int_Tap++) Run("tap Text_LB_1_Up");
        Run("tap Config_Back");
    }

    /// <summary>Clicks a spot in the shoot bounds once no item is under it.</summary>
    static void Miss()
    {
        // A zero-length raycast at the spot finds any item there. The click waits until nothing is
        // under it, so the shot uses a bullet and hits nothing.
        Vector3 vec3_Spot = Camera.main.ScreenToWorldPoint(new Vector3(1100, 980, 0));
        Frames_Until(() => Physics2D.Raycast(vec3_Spot, Vector2.zero).collider == null);
        Run("click 1100 980");
    }

    /// <summary>Has the level throw specials until one with the wanted sprite flies, then shoots it.</summary>
    void Shoot_Special(string str_Special)
    {
        // The private special count is zeroed before every forced throw. Success is judged by the
        // flying sprites, not by that count, with at most 50 tries.
        FieldInfo fi_Count = typeof(Game_Level).GetField("int_Special_Throw_Objects_Count", BindingFlags.Instance | BindingFlags.NonPublic);
        for (int int_Try = 0; !Items().Exists(go => Sprite_Of(go).name == str_Special); int_Try++)
        {
            Assert.True(int_Try < 50, "no " + str_Special + " thrown");
            fi_Count.SetValue(Level(), 0);
            // Which special sprite each throw gets is not chosen here, hence the retries until the
            // wanted name appears.
            Level().Create_Throw_Object(true, 0);
        }
        Shoot(spr_Item => spr_Item.name == str_Special);
    }
}

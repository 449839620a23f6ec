/*
 * Checks three scene parts: the camera's frame-time label, the per-frame debug log and the wheel
 * driven by the arrow keys. It also checks two helpers that need no scene: a material cache keyed
 * by shader name and a two-level dictionary. The scene tests read the screen dump, Console.Error
 * and the wheel's Rigidbody and material. The library tests build their objects directly.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

/// <summary>The camera's FPS label, the logger and the wheel, in the scene.</summary>
public class Parts_Tests : Game_Test
{
    [Fact]
    public void FPS_Label_Shows_The_Frame_Time_While_Enabled()
    {
        Run("wait 2");
        // 16.7 ms is 1000 / 60, so the label reports 60 frames a second after two seconds of play.
        Assert.Contains("label: 16.7 ms (60 fps)", Show());
        // Clearing the flag removes the label within a tenth of a second.
        Camera.main.GetComponent<FPS>().bol_Enable_FPS = false;
        Run("wait 0.1");
        Assert.DoesNotContain("label:", Show());
    }

    [Fact]
    public void Debug_Logger_Writes_A_Line_Each_Frame()
    {
        StringWriter sw_Log = new StringWriter();
        TextWriter tw_Error = Console.Error;
        Console.SetError(sw_Log);
        try { Run("wait 0.05"); }
        finally { Console.SetError(tw_Error); }
        // At 60 frames a second, 0.05 s is 3 frames, hence 3 lines. Trim drops the trailing
        // newline so Split yields no empty last entry.
        string[] ary_Lines = sw_Log.ToString().Trim().Split('\n');
        Assert.Equal(3, ary_Lines.Length);
        Assert.All(ary_Lines, str_Line => Assert.StartsWith("Time: ", str_Line));
    }

    [Fact]
    public void Wheel_Spins_On_The_Arrow_Keys_And_Sets_Its_Clamped_Motion_Amount()
    {
        Rigidbody rb_Wheel = Scene.go_Wheel.GetComponent<Rigidbody>();
        Renderer rd_Wheel = Scene.go_Wheel.GetComponent<Renderer>();
        int int_Motion_Id = Shader.PropertyToID("_MotionAmount");
        // Up lowers the x angular velocity at 60 per second: −30 after 0.5 s. The motion readings
        // fit −velocity / 100 held within ±0.25, so −30 gives 0.3, which is cut to 0.25.
        Run("hold UpArrow 0.5");
        Assert.Equal(-30f, rb_Wheel.angularVelocity.x, 3);
        Assert.Equal(0.25f, rd_Wheel.material.GetFloat(int_Motion_Id), 3);
        Assert.Contains("wheel: motion 0.25", Show());
        // Down raises it at the same rate: −30 + 24 = −6 after 0.4 s, which gives motion 0.06.
        Run("hold DownArrow 0.4");
        Assert.Equal(-6f, rb_Wheel.angularVelocity.x, 3);
        Assert.Equal(0.06f, rd_Wheel.material.GetFloat(int_Motion_Id), 3);
        Assert.Contains("wheel: motion 0.06", Show());
        // Three more seconds would pass 100, but the velocity stops at 100; −100 / 100 = −1, cut
        // to −0.25.
        Run("hold DownArrow 3");
        Assert.Equal(100f, rb_Wheel.angularVelocity.x, 3);
        Assert.Equal(-0.25f, rd_Wheel.material.GetFloat(int_Motion_Id), 3);
        Assert.Contains("wheel: motion -0.25", Show());
    }
}

/// <summary>The two parts that need no scene.</summary>
public class Library_Tests
{
    [Fact]
    public void Material_Factory_Caches_One_Material_A_Shader_And_Destroys_Them()
    {
        // Both shaders are created by name so Get can find them. Each material is named after the
        // last segment of the shader path, hence Bloom and Uber.
        new Shader("Hidden/Post FX/Bloom");
        new Shader("Uber");
        MaterialFactory obj_Factory = new MaterialFactory();
        Material mat_Bloom = obj_Factory.Get("Hidden/Post FX/Bloom");
        Assert.Equal("PostFX - Bloom", mat_Bloom.name);
        Assert.Equal(HideFlags.DontSave, mat_Bloom.hideFlags);
        Assert.Same(mat_Bloom, obj_Factory.Get("Hidden/Post FX/Bloom"));
        Assert.Equal("PostFX - Uber", obj_Factory.Get("Uber").name);
        // An unknown shader name throws ArgumentException.
        Assert.Throws<ArgumentException>(() => obj_Factory.Get("Hidden/Post FX/Missing"));
        obj_Factory.Dispose();
        // Dispose destroys the cached material, which Unity's == then reports as null, and the
        // next Get builds a new one.
        Assert.True(mat_Bloom == null);
        Assert.NotSame(mat_Bloom, obj_Factory.Get("Hidden/Post FX/Bloom"));
    }

    [Fact]
    public void Multi_Key_Dictionary_Adds_Inner_On_Read_But_Not_On_Contains()
    {
        MultiKeyDictionary<string, int, bool> dic_Keys = new MultiKeyDictionary<string, int, bool>();
        // ContainsKey adds nothing. Reading the indexer with an unknown outer key creates an empty
        // inner dictionary, so "b" raises the count to 2.
        Assert.False(dic_Keys.ContainsKey("a", 1));
        Assert.Empty(dic_Keys);
        dic_Keys["a"][1] = true;
        Assert.True(dic_Keys.ContainsKey("a", 1));
        Assert.False(dic_Keys.ContainsKey("a", 2));
        Assert.Empty(dic_Keys["b"]);
        Assert.Equal(2, dic_Keys.Count);
    }
}

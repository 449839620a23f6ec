/*
 * Drives the built scene from standard input. Main calls Scene.Build and Host.Frame once, prints
 * the command list, then hands each non-blank line to Run_Command until ReadLine returns null at
 * end of input. Run_Command turns a line's words into a Host call (tap, click, hold, wait) or
 * prints the text Show assembles. Show walks Host.Active_Objects from root Canvas objects down to
 * their buttons, texts and images. It then adds thrown items, GUI labels, scroll, post-processing,
 * wheel and time-scale lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.PostProcessing;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scene, then plays it from commands typed one a line, running frames
/// between them.
/// </summary>
public static class Program
{
    const string STR_HELP = "commands: tap <object> | click <x> <y> | hold <UpArrow|DownArrow> <seconds> | wait <seconds> | show";

    public static void Main()
    {
        Scene.Build();
        Host.Frame();
        Console.WriteLine(STR_HELP);
        string str_Line;
        while ((str_Line = Console.ReadLine()) != null)
            if (str_Line.Trim().Length > 0) Run_Command(str_Line);
    }

    public static void Run_Command(string str_Line)
    {
        string[] ary_Words = str_Line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A missing word raises IndexOutOfRangeException, a bad number FormatException, and an
        // unknown key name ArgumentException from Enum.Parse. The filter below swallows just
        // these, so control falls through to the help text instead of ending the program; an empty
        // word list fails the same way at ary_Words[0].
        try
        {
            switch (ary_Words[0])
            {
                case "tap":
                    // FindLast means that when several active objects share a name, the one latest
                    // in Host.Active_Objects is tapped; "tap" with no name falls to the help text.
                    GameObject go_Target = Host.Active_Objects().FindLast(go => go.name == ary_Words[1]);
                    if (go_Target == null) Console.WriteLine("no active object named " + ary_Words[1]);
                    else Host.Tap(go_Target);
                    return;
                case "click":
                    Host.Click(Parse_Number(ary_Words[1]), Parse_Number(ary_Words[2]));
                    return;
                case "hold":
                    Host.Hold((KeyCode)Enum.Parse(typeof(KeyCode), ary_Words[1]), Parse_Number(ary_Words[2]));
                    return;
                case "wait":
                    Host.Run(Parse_Number(ary_Words[1]));
                    return;
                case "show":
                    Console.Write(Show());
                    return;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) { }
        // Reached when the first word matches no case or a caught exception left the switch early;
        // every command that runs returns before this line.
        Console.WriteLine(STR_HELP);
    }

    /// <summary>
    /// InvariantCulture makes the dot the decimal separator whatever the machine's locale, so "0.5"
    /// reads the same everywhere.
    /// </summary>
    static float Parse_Number(string str_Number) => float.Parse(str_Number, CultureInfo.InvariantCulture);

    /// <summary>What the screen shows, found by walking the active objects.</summary>
    public static string Show()
    {
        StringBuilder sb_Out = new StringBuilder();
        // Only root objects with a Canvas head a section, so nested canvases and root objects
        // without a Canvas, such as the final background image, get no heading of their own.
        foreach (GameObject go_Screen in Host.Active_Objects())
            if (go_Screen.transform.parent == null && go_Screen.GetComponent<Canvas>() != null)
            {
                sb_Out.AppendLine("[" + go_Screen.name + "]");
                Show_Children(go_Screen, sb_Out);
            }
        foreach (GameObject go_Item in GameObject.FindGameObjectsWithTag("PreFab_Throw_Object"))
        {
            Vector3 vec3_Pos = Camera.main.WorldToScreenPoint(go_Item.transform.position);
            sb_Out.AppendLine(string.Format(CultureInfo.InvariantCulture, "item {0} at {1:0} {2:0}", go_Item.GetComponent<SpriteRenderer>().sprite.name, vec3_Pos.x, vec3_Pos.y));
        }
        foreach (string str_Label in GUI.Drawn_Labels) sb_Out.AppendLine("label: " + str_Label);
        ScrollRect sr_Scroll = Find_Component<ScrollRect>();
        if (sr_Scroll != null) sb_Out.AppendLine(string.Format(CultureInfo.InvariantCulture, "scroll: {0:0.000}", sr_Scroll.horizontalNormalizedPosition));
        PostProcessingBehaviour ppb_Camera = Camera.main.GetComponent<PostProcessingBehaviour>();
        sb_Out.AppendLine(string.Format(CultureInfo.InvariantCulture, "post-processing: {0}, saturation {1:0.00}",
            ppb_Camera.enabled ? "on" : "off", ppb_Camera.profile.colorGrading.settings.basic.saturation));
        // The three-part format handles positive, negative and zero values separately; a value
        // like -0.001 that rounds to zero takes the third part and prints 0.00, not -0.00.
        sb_Out.AppendLine(string.Format(CultureInfo.InvariantCulture, "wheel: motion {0:0.00;-0.00;0.00}",
            Scene.go_Wheel.GetComponent<Renderer>().sharedMaterial.GetFloat(Shader.PropertyToID("_MotionAmount"))));
        sb_Out.AppendLine(string.Format(CultureInfo.InvariantCulture, "time scale: {0}", Time.timeScale));
        return sb_Out.ToString();
    }

    /// <summary>
    /// All lines get two spaces of indent whatever their depth. A child holding any pointer handler
    /// becomes one button line carrying every text below it and is not descended into. Any other
    /// child prints its own text and image lines and is then recursed.
    /// </summary>
    static void Show_Children(GameObject go_Parent, StringBuilder sb_Out)
    {
        foreach (GameObject go_Child in Children(go_Parent))
        {
            if (Is_Tappable(go_Child))
            {
                List<string> lst_Texts = new List<string>();
                Collect_Texts(go_Child, lst_Texts);
                // Both flags start true: a button reads disabled only if some pointer-handler
                // component is disabled, and not interactable only when it has a Button whose
                // interactable is false.
                bool bol_Enabled = true, bol_Interactable = true;
                foreach (Component c in go_Child.GetComponents<Component>())
                    if (Is_Tappable_Component(c)) bol_Enabled &= ((Behaviour)c).enabled;
                Button btn_Child = go_Child.GetComponent<Button>();
                if (btn_Child != null) bol_Interactable = btn_Child.interactable;
                Image img_Button = go_Child.GetComponent<Image>();
                // Example: a level button whose Text and Centre label both show "001" prints as
                // button Level_001 "001 001" enabled, interactable, with " image" and a sprite
                // name added when its Image has one.
                sb_Out.AppendLine("  button " + go_Child.name + (lst_Texts.Count > 0 ? " \"" + string.Join(" ", lst_Texts) + "\"" : "")
                    + (img_Button != null && img_Button.sprite != null ? " image " + img_Button.sprite.name : "")
                    + (bol_Enabled ? " enabled" : " disabled") + (bol_Interactable ? ", interactable" : ", not interactable"));
                continue;
            }
            string str_Text = Visible_Text(go_Child);
            if (str_Text != null) sb_Out.AppendLine("  text " + go_Child.name + " \"" + str_Text + "\"");
            Image img_Child = go_Child.GetComponent<Image>();
            if (img_Child != null && img_Child.enabled && img_Child.sprite != null) sb_Out.AppendLine("  image " + go_Child.name + " " + img_Child.sprite.name);
            Show_Children(go_Child, sb_Out);
        }
    }

    static void Collect_Texts(GameObject go_Parent, List<string> lst_Texts)
    {
        string str_Text = Visible_Text(go_Parent);
        if (str_Text != null) lst_Texts.Add(str_Text);
        foreach (GameObject go_Child in Children(go_Parent)) Collect_Texts(go_Child, lst_Texts);
    }

    static string Visible_Text(GameObject go_Object)
    {
        Graphic gr_Text = (Graphic)go_Object.GetComponent<TextMeshProUGUI>() ?? go_Object.GetComponent<Text>();
        if (gr_Text == null || !gr_Text.enabled || gr_Text.color.a <= 0) return null;
        string str_Text = gr_Text is Text txt_Legacy ? txt_Legacy.text : ((TextMeshProUGUI)gr_Text).text;
        // Line breaks become " / " so each entry stays on one output line; "ALL LEVELS\nCOMPLETED"
        // prints as "ALL LEVELS / COMPLETED".
        return string.IsNullOrEmpty(str_Text) ? null : str_Text.Replace("\n", " / ");
    }

    static bool Is_Tappable_Component(Component c) => c is IPointerClickHandler || c is IPointerUpHandler || c is IPointerDownHandler;

    static bool Is_Tappable(GameObject go_Object)
    {
        foreach (Component c in go_Object.GetComponents<Component>())
            if (Is_Tappable_Component(c)) return true;
        return false;
    }

    /// <summary>
    /// Children come from a scan of the whole Host.Active_Objects list for a matching parent, so
    /// objects outside that list never appear in the walk.
    /// </summary>
    static List<GameObject> Children(GameObject go_Parent) => Host.Active_Objects().FindAll(go => go.transform.parent == go_Parent.transform);

    static T Find_Component<T>() where T : Component
    {
        foreach (GameObject go_Object in Host.Active_Objects())
            if (go_Object.GetComponent<T>() != null) return go_Object.GetComponent<T>();
        return null;
    }
}

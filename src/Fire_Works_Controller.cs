/*
 * Keeps a set of fireworks running by cloning the first module into each slot of
 * ps_Particle_System_Group and relaunching any slot whose system is no longer alive.
 * Start_Fire_Works must come first: it fills the slots and sets bol_Start_Fire_Works, which Update
 * checks. Each launch moves the clone to a random x in its slot's range at y -6, gives sub-emitter
 * 2 a random size curve, passes the volume flag to its FireWorks_Local and colours it. Colouring
 * shuffles the palette indices, then a roll picks one colour, two colours or a gradient.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class Fire_Works_Controller : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {
        if (bol_Start_Fire_Works == false)
            return;

        // Checked every frame, so a finished slot is relaunched on the next frame.
        for (int a = 0; a < ps_Particle_System_Group.Length; a++)
        {
            if (ps_Particle_System_Group[a].IsAlive() == false)
            {
                Configure_Fire_Works(a);
            }
        }
    }

    public void Start_Fire_Works()
    {
        for (int a = 0; a < ps_Particle_System_Group.Length; a++)
        {
            // Each slot gets its own clone at the origin, turned -90 degrees on x; the array size
            // set in the Inspector fixes the number of fireworks.
            ps_Particle_System_Group[a] = Instantiate(ps_Particle_System_Modules[0], new Vector3(0f, 0f, 0f), Quaternion.Euler(new Vector3(-90f, 0f, 0f)) );
            
            Configure_Fire_Works(a);
        }
        
        bol_Start_Fire_Works = true;
    }

    public void Destory_Fire_Works()
    {
        for (int a = 0; a < ps_Particle_System_Group.Length; a++)
        {
            Destroy(ps_Particle_System_Group[a].gameObject);
        }
    }

    public void Configure_Fire_Works(int index)
    {
        // Sound Effects
        //
        ps_Particle_System_Group[index].GetComponent<FireWorks_Local>().bol_Enable_Fire_Works_Sound = go_Game_Manager.GetComponent<Configure_Start_Menu>().bol_Enable_Volume;
        //

        this.ps_Particle_System_Group[index].Stop();
        // Clearing removes particles left from the last launch before the clone moves.
        this.ps_Particle_System_Group[index].Clear();

        int int_Random_Array_Index = UnityEngine.Random.Range(0, this.ac_Particle_System_Size_Over_Life_Modules.Length);

        // Picks x from the slot's x up to its y plus 0.1, so vec2_Max_Left_Right_X needs an entry
        // per slot; with (-3, 3), x lies in -3 to 3.1.
        float flt_Random_X_position = UnityEngine.Random.Range(vec2_Max_Left_Right_X[index].x, vec2_Max_Left_Right_X[index].y +0.1f);

        this.ps_Particle_System_Group[index].transform.position = new Vector3(flt_Random_X_position, -6f, 0f);



        var FireWorks_Size = this.ps_Particle_System_Group[index].subEmitters.GetSubEmitterSystem(2).sizeOverLifetime;

        FireWorks_Size.enabled = true;
        // Sub-emitter 2 sizes its particles with a curve picked at random, at multiplier 1.
        FireWorks_Size.size = new ParticleSystem.MinMaxCurve(1f, ac_Particle_System_Size_Over_Life_Modules[int_Random_Array_Index]);

        Configure_Fire_Works_Color(index);

        this.ps_Particle_System_Group[index].Play();


    }

    
    public void Configure_Fire_Works_Color(int index)
    {
        Configure_Fire_Works_Randomise_Colors();

        // The two percents are cumulative thresholds: with 30 and 60, a roll of 20 gives one
        // colour, 45 gives two and 80 a gradient.
        float flt_Check_Colors = UnityEngine.Random.Range(0.0f, 100.1f);

        if ( flt_Check_Colors <= flt_Percent_Single_Colors)
        {
            //Single Colours
            Configure_Fire_Works_Random_Two_Colors(index, 1);
        }
        else
        if (flt_Check_Colors > flt_Percent_Single_Colors && flt_Check_Colors < flt_Percent_Two_Colors)
        {
            //Two Colours
            Configure_Fire_Works_Random_Two_Colors(index, 2);
        }

        else
        {


            // The gradient count is clamped to 2 up to the palette size. Range excludes its upper
            // bound, so one is added to let the top count be picked; with count 2 the result is 2.
            if (int_Total_Num_Of_Gradient_Colors > ary_FW_Colors_Items_List.Length)
            {
                int_Total_Num_Of_Gradient_Colors = ary_FW_Colors_Items_List.Length;
            }

            if (int_Total_Num_Of_Gradient_Colors < 2)
            {
                int_Total_Num_Of_Gradient_Colors = 2;
            }

            int int_Random_Gradient = UnityEngine.Random.Range(2, int_Total_Num_Of_Gradient_Colors + 1);

            //Gradient
            Configure_Fire_Works_Random_Gradient_Colors(index, int_Random_Gradient);


        }
    }

    

    /// <summary>
    /// Draws each remaining index at random and removes it, giving a shuffle in which every palette
    /// index appears once; with three colours it might give 2, 0, 1.
    /// </summary>
    public void Configure_Fire_Works_Randomise_Colors()
    {
        lst_Ordered_Number_List.Clear();
        lst_Unique_Number_List.Clear();

        for (int a = 0; a < ary_FW_Colors_Items_List.Length; a++)
        {
            lst_Ordered_Number_List.Add(a);
        }

        for (int a = 0; a < ary_FW_Colors_Items_List.Length; a++)
        {
            int int_Random_Color_Index = lst_Ordered_Number_List[UnityEngine.Random.Range(0, lst_Ordered_Number_List.Count)];

            lst_Unique_Number_List.Add(int_Random_Color_Index);
            lst_Ordered_Number_List.Remove(int_Random_Color_Index);
        }

    }

    /// <summary>
    /// The single case uses the first shuffled colour at both ends; the two-colour case needs at
    /// least two palette entries.
    /// </summary>
    public void Configure_Fire_Works_Random_Two_Colors(int index, int int_Num_Of_Colors)
    {
        var FireWorks_Color = ps_Particle_System_Group[index].subEmitters.GetSubEmitterSystem(2).colorOverLifetime;

        if ( int_Num_Of_Colors == 1 )
        {
            FireWorks_Color.color = new ParticleSystem.MinMaxGradient(ary_FW_Colors_Items_List[lst_Unique_Number_List[0]], ary_FW_Colors_Items_List[lst_Unique_Number_List[0]]);
        }
        else
        {
            FireWorks_Color.color = new ParticleSystem.MinMaxGradient(ary_FW_Colors_Items_List[lst_Unique_Number_List[0]], ary_FW_Colors_Items_List[lst_Unique_Number_List[1]]);
        }
        
    }
    

    public void Configure_Fire_Works_Random_Gradient_Colors( int index, int int_Num_Of_Gradient_Colors)
    {
        var FireWorks_Color = ps_Particle_System_Group[index].subEmitters.GetSubEmitterSystem(2).colorOverLifetime;

        float flt_Alpha_End = 1f;
        Gradient fade = new Gradient();

        GradientColorKey[] colorKey = new GradientColorKey[int_Num_Of_Gradient_Colors];
        GradientAlphaKey[] alphaKey = new GradientAlphaKey[int_Num_Of_Gradient_Colors];

        for (int a = 0; a < int_Num_Of_Gradient_Colors; a++)
        {
            // Callers pass at least 2, so the divisor is never 0; with three colours the keys sit
            // at 0, 0.5 and 1, and every alpha key is 1, so the colour stays opaque.
            float flt_Position = (float)a / (int_Num_Of_Gradient_Colors - 1);

            colorKey[a] = new GradientColorKey(ary_FW_Colors_Items_List[lst_Unique_Number_List[a]], flt_Position);
            alphaKey[a] = new GradientAlphaKey(flt_Alpha_End, flt_Position);

        }

        fade.SetKeys(colorKey, alphaKey);

        FireWorks_Color.color = fade;
    }
        
        
    public bool bol_Start_Fire_Works;

    public GameObject go_Game_Manager;

    public ParticleSystem[] 

    ps_Particle_System_Modules, 
    ps_Particle_System_Group;

    /// <summary>
    /// Work list refilled on each launch by the shuffle.
    /// </summary>
    List<int>
        lst_Ordered_Number_List = new List<int>();

    /// <summary>
    /// Holds the shuffled order that the colour methods read from the front.
    /// </summary>
    List<int>
        lst_Unique_Number_List = new List<int>();

    public Color[]  ary_FW_Colors_Items_List;

    /// <summary>
    /// Percents on a 0 to 100 scale; the two-colour value must exceed the single value for the
    /// two-colour case to occur.
    /// </summary>
    public float
        flt_Percent_Single_Colors,
        flt_Percent_Two_Colors;

    /// <summary>
    /// Upper limit for the number of gradient keys, clamped at use to between 2 and the palette
    /// size.
    /// </summary>
    public int
        int_Total_Num_Of_Gradient_Colors;

    public AnimationCurve[] ac_Particle_System_Size_Over_Life_Modules;

    public Vector2[]
        vec2_Max_Left_Right_X;
}

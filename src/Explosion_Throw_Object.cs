/*
 * Sets up and plays a one-shot explosion on this object, made of three colored burst particle
 * systems, a smoke system, an optional message system and a cross sprite, then destroys the object
 * after a delay. Configure_Partical_Engines is the entry point: it runs the message, size,
 * color/material and cross-image steps in order, plays the systems and starts the destroy timer.
 * The odd sort positions 1 to 9 set renderer sorting orders and scale sizes by a factor from 0.5
 * to 1. The message step can overwrite the destroy delay, so it must run before Start_Explosion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Explosion_Throw_Object : MonoBehaviour
{
    public Sprite spt_Exp_Cross_Image;

    /// <summary>
    /// Seconds the cross sprite stays visible before Start_Cross_Image_Delay hides it.
    /// </summary>
    public float flt_Exp_Cross_Image_Time_Alive;

    /// <summary>
    /// Both main burst systems get identical size, speed, lifetime, radius and color; only their
    /// randomly drawn materials differ.
    /// </summary>
    public ParticleSystem pe_Ex_Comp_Main_A;
    public ParticleSystem pe_Ex_Comp_Main_B;

    public ParticleSystem pe_Ex_Comp_Secondary;

    /// <summary>
    /// Min/max pairs for the burst systems' random start values; each is multiplied by the
    /// sort-position factor before use.
    /// </summary>
    public float flt_Start_Size_Min;
    public float flt_Start_Size_Max;

    public float flt_Start_Lifetime_Min;
    public float flt_Start_Lifetime_Max;

    public float flt_Start_Speed_Min;
    public float flt_Start_Speed_Max;

    /// <summary>
    /// Emitter shape radius shared by all four systems, also scaled by the sort-position factor.
    /// </summary>
    public float flt_Radius;

    /// <summary>
    /// Delay before Destroy; Configure_Sprite_Message replaces it with the message lifetime when a
    /// message is shown.
    /// </summary>
    public float flt_Explosion_Throw_Object_Time_Alive;

    public ParticleSystem pe_Ex_Smoke;

    public float flt_Start_Size_Smoke_Min;
    public float flt_Start_Size_Smoke_Max;


    public ParticleSystem pe_Ex_Message;

    public float flt_Message_Start_Size;

    public float flt_Explosion_Throw_Object_Message_Time_Alive;

    /// <summary>
    /// Both arrays are indexed 0 to 4 by the sprite-name match in Configure_Sprite_Message, so each
    /// needs at least five entries.
    /// </summary>
    public Color[] col_Throw_Object_Message_Color;
    public Material[] ary_Ex_Message_Mat;



    /// <summary>
    /// Candidate material pools selected by int_Material_Id 1 to 4; Set_Partical_Material needs
    /// each pool to hold at least three materials.
    /// </summary>
    public Material[] mat_pe_Material_arry_1;
    public Material[] mat_pe_Material_arry_2;
    public Material[] mat_pe_Material_arry_3;
    public Material[] mat_pe_Material_arry_4;

    /// <summary>
    /// Per-sprite lookup entry; the sprite is matched by reference, and the first matching entry in
    /// arr_Throw_Object_PE_Attributes wins.
    /// </summary>
    [System.Serializable]
    public struct Throw_Object_PE_Attributes
    {
        public Sprite Throw_Object_Sprite;
        public Color col_Main_pe_Color;
        public Color col_Secondary_pe_Color;
        public Material col_Main_pe_Material;
        public Material col_Secondary_pe_Material;
        public int int_Material_Id;
    }
    public Throw_Object_PE_Attributes[] arr_Throw_Object_PE_Attributes;

    // Use this for initialization
    void Start()
    {

    }

    public void Configure_Partical_Engines(Sprite spr_Sprite_Data, Vector3 vec3_Throw_Object_Pos, int int_Throw_Object_Sort_Position, bool bol_Incorrect_Throw_Object)
    {
        // Must come before Configure_Cross_Image: Start_Cross_Image only schedules the hide when
        // the sprite renderer is enabled, so a false flag leaves the cross hidden and untimed.
        GetComponent<SpriteRenderer>().enabled = bol_Incorrect_Throw_Object;

        Configure_Sprite_Message(spr_Sprite_Data, vec3_Throw_Object_Pos, int_Throw_Object_Sort_Position);

        Configure_Partical_Size(int_Throw_Object_Sort_Position);

        Configure_Partical_Colors_Materials(spr_Sprite_Data);

        Configure_Cross_Image(int_Throw_Object_Sort_Position);


        // Played only after every module has been configured, so emission starts with the new
        // values.
        pe_Ex_Comp_Main_A.Play();
        pe_Ex_Comp_Main_B.Play();
        pe_Ex_Comp_Secondary.Play();
        pe_Ex_Smoke.Play();

        // Runs last so it reads the delay that Configure_Sprite_Message may have replaced.
        Start_Explosion();
    }

    /// <summary>
    /// MainModule is a handle into the particle system, so setting startColor or startSize on the
    /// local copy changes the system itself.
    /// </summary>
    public void Configure_Sprite_Message(Sprite spr_Sprite_Data, Vector3 vec3_Throw_Object_Pos, int int_Throw_Object_Sort_Position)
    {
        ParticleSystem.MainModule Main = pe_Ex_Message.main;

        // The name match picks the message material and color; any other name stops the message
        // system and returns before its size, rotation, sort order or the destroy delay are
        // touched.
        if ("S001" == spr_Sprite_Data.name)
        {
            pe_Ex_Message.GetComponent<Renderer>().material = ary_Ex_Message_Mat[0];
            Main.startColor = col_Throw_Object_Message_Color[0];
        }
        else if ("S002" == spr_Sprite_Data.name)
        {
            pe_Ex_Message.GetComponent<Renderer>().material = ary_Ex_Message_Mat[1];
            Main.startColor = col_Throw_Object_Message_Color[1];
        }
        else if ("S003" == spr_Sprite_Data.name)
        {
            pe_Ex_Message.GetComponent<Renderer>().material = ary_Ex_Message_Mat[2];
            Main.startColor = col_Throw_Object_Message_Color[2];
        }
        else if ("S004" == spr_Sprite_Data.name)
        {
            pe_Ex_Message.GetComponent<Renderer>().material = ary_Ex_Message_Mat[3];
            Main.startColor = col_Throw_Object_Message_Color[3];
        }
        else if ("S005" == spr_Sprite_Data.name)
        {
            pe_Ex_Message.GetComponent<Renderer>().material = ary_Ex_Message_Mat[4];
            Main.startColor = col_Throw_Object_Message_Color[4];
        }

        else
        {
            pe_Ex_Message.Stop();
            return;
        }

        // Same factor table as Configure_Partical_Size: positions 1, 3, 5, 7 and 9 map to 0.5 up
        // to 1 in steps of 0.125; any other value leaves 0, shrinking the message to zero size.
        float flt_Sort_Position = 0f;
        switch (int_Throw_Object_Sort_Position)
        {
            case 1:
                flt_Sort_Position = 0.5f; break;
            case 3:
                flt_Sort_Position = 0.625f; break;
            case 5:
                flt_Sort_Position = 0.75f; break;
            case 7:
                flt_Sort_Position = 0.875f; break;
            case 9:
                flt_Sort_Position = 1f; break;
        }

        // Rotation is chosen by the quadrant of the thrown object's position; a point on either
        // axis (x or y exactly 0) keeps the current rotation.
        if (vec3_Throw_Object_Pos.x < 0 && vec3_Throw_Object_Pos.y > 0)
        {
            pe_Ex_Message.gameObject.transform.localEulerAngles = new Vector3(45f, 90f, 0);
        }
        else if (vec3_Throw_Object_Pos.x > 0 && vec3_Throw_Object_Pos.y > 0)
        {
            pe_Ex_Message.gameObject.transform.localEulerAngles = new Vector3(45f, -90f, 0);
        }
        else if (vec3_Throw_Object_Pos.x < 0 && vec3_Throw_Object_Pos.y < 0)
        {
            pe_Ex_Message.gameObject.transform.localEulerAngles = new Vector3(-45f, 90f, 0);
        }
        else if (vec3_Throw_Object_Pos.x > 0 && vec3_Throw_Object_Pos.y < 0)
        {
            pe_Ex_Message.gameObject.transform.localEulerAngles = new Vector3(-45f, -90f, 0);
        }

        // Only reached for a matched name, so only a shown message changes the object's lifetime.
        flt_Explosion_Throw_Object_Time_Alive = flt_Explosion_Throw_Object_Message_Time_Alive;

        // Example: a start size of 2 at position 5 gives 2 × 0.75 = 1.5.
        Main.startSize = flt_Message_Start_Size * flt_Sort_Position;
        // The sort position doubles as the sorting order, so higher positions draw over lower
        // ones.
        pe_Ex_Message.GetComponent<Renderer>().sortingOrder = int_Throw_Object_Sort_Position;
        pe_Ex_Message.Play();
    }

    /// <summary>
    /// Scales the start size, speed, lifetime and emitter radius of the three burst systems by the
    /// position factor and sets their renderers' sorting order. The smoke system gets only size and
    /// radius, and its sorting order is left as is.
    /// </summary>
    public void Configure_Partical_Size(int int_Throw_Object_Sort_Position)
    {
        float flt_Sort_Position = 0f;
        switch (int_Throw_Object_Sort_Position)
        {
            case 1:
                flt_Sort_Position = 0.5f; break;
            case 3:
                flt_Sort_Position = 0.625f; break;
            case 5:
                flt_Sort_Position = 0.75f; break;
            case 7:
                flt_Sort_Position = 0.875f; break;
            case 9:
                flt_Sort_Position = 1f; break;
        }

        pe_Ex_Comp_Main_A.GetComponent<Renderer>().sortingOrder = int_Throw_Object_Sort_Position;
        pe_Ex_Comp_Main_B.GetComponent<Renderer>().sortingOrder = int_Throw_Object_Sort_Position;
        pe_Ex_Comp_Secondary.GetComponent<Renderer>().sortingOrder = int_Throw_Object_Sort_Position;

        ParticleSystem.MainModule Main_A = pe_Ex_Comp_Main_A.main;
        ParticleSystem.ShapeModule Shape_A = pe_Ex_Comp_Main_A.shape;
        
        // Example: a size range of 1–3 at position 3 becomes 0.625–1.875; an unlisted position
        // collapses every range to 0.
        Main_A.startSize = new ParticleSystem.MinMaxCurve(flt_Start_Size_Min * flt_Sort_Position, flt_Start_Size_Max * flt_Sort_Position);
        Main_A.startSpeed = new ParticleSystem.MinMaxCurve(flt_Start_Speed_Min * flt_Sort_Position, flt_Start_Speed_Max * flt_Sort_Position);

        Main_A.startLifetime = new ParticleSystem.MinMaxCurve(flt_Start_Lifetime_Min * flt_Sort_Position, flt_Start_Lifetime_Max * flt_Sort_Position);
        Shape_A.radius = flt_Radius * flt_Sort_Position;

        ParticleSystem.MainModule Main_B = pe_Ex_Comp_Main_B.main;
        ParticleSystem.ShapeModule Shape_B = pe_Ex_Comp_Main_B.shape;

        Main_B.startSize = new ParticleSystem.MinMaxCurve(flt_Start_Size_Min * flt_Sort_Position, flt_Start_Size_Max * flt_Sort_Position);
        Main_B.startSpeed = new ParticleSystem.MinMaxCurve(flt_Start_Speed_Min * flt_Sort_Position, flt_Start_Speed_Max * flt_Sort_Position);
        Main_B.startLifetime = new ParticleSystem.MinMaxCurve(flt_Start_Lifetime_Min * flt_Sort_Position, flt_Start_Lifetime_Max * flt_Sort_Position);
        Shape_B.radius = flt_Radius * flt_Sort_Position;

        ParticleSystem.MainModule Main_S = pe_Ex_Comp_Secondary.main;
        ParticleSystem.ShapeModule Shape_S = pe_Ex_Comp_Secondary.shape;

        Main_S.startSize = new ParticleSystem.MinMaxCurve(flt_Start_Size_Min * flt_Sort_Position, flt_Start_Size_Max * flt_Sort_Position);
        Main_S.startSpeed = new ParticleSystem.MinMaxCurve(flt_Start_Speed_Min * flt_Sort_Position, flt_Start_Speed_Max * flt_Sort_Position);
        Main_S.startLifetime = new ParticleSystem.MinMaxCurve(flt_Start_Lifetime_Min * flt_Sort_Position, flt_Start_Lifetime_Max * flt_Sort_Position);
        Shape_S.radius = flt_Radius * flt_Sort_Position;


        ParticleSystem.MainModule Main_SM = pe_Ex_Smoke.main;
        Main_SM.startSize = new ParticleSystem.MinMaxCurve(flt_Start_Size_Smoke_Min * flt_Sort_Position, flt_Start_Size_Smoke_Max * flt_Sort_Position);

        ParticleSystem.ShapeModule Shape_SM = pe_Ex_Smoke.shape;
        Shape_SM.radius = flt_Radius * flt_Sort_Position;
    }

    /// <summary>
    /// Searches the entries in order for the sprite. A match sets the main color on both main
    /// systems and the secondary color on the secondary system, draws materials from the pool named
    /// by int_Material_Id, then returns.
    /// </summary>
    public void Configure_Partical_Colors_Materials(Sprite spr_Sprite_Data)
    {
        ParticleSystem.MainModule Main_A = pe_Ex_Comp_Main_A.main;
        ParticleSystem.MainModule Main_B = pe_Ex_Comp_Main_B.main;
        ParticleSystem.MainModule Main_S = pe_Ex_Comp_Secondary.main;

        for (int i = 0; i < arr_Throw_Object_PE_Attributes.Length; i++)
        {
            if (spr_Sprite_Data == arr_Throw_Object_PE_Attributes[i].Throw_Object_Sprite)
            {
                Main_A.startColor = arr_Throw_Object_PE_Attributes[i].col_Main_pe_Color;
                Main_B.startColor = arr_Throw_Object_PE_Attributes[i].col_Main_pe_Color;
                Main_S.startColor = arr_Throw_Object_PE_Attributes[i].col_Secondary_pe_Color;

                // An id outside 1 to 4 keeps the current materials while still applying the
                // entry's colors.
                switch (arr_Throw_Object_PE_Attributes[i].int_Material_Id)
                {
                    case 1:
                        Set_Partical_Material(mat_pe_Material_arry_1);
                        break;

                    case 2:
                        Set_Partical_Material(mat_pe_Material_arry_2);
                        break;

                    case 3:
                        Set_Partical_Material(mat_pe_Material_arry_3);
                        break;

                    case 4:
                        Set_Partical_Material(mat_pe_Material_arry_4);
                        break;
                }
                return;
            }
        }

        // No entry matched: falls back to pool 4 with white main bursts and a black secondary
        // burst.
        Set_Partical_Material(mat_pe_Material_arry_4);
        Main_A.startColor = new Color(1f, 1f, 1f, 1f);
        Main_B.startColor = new Color(1f, 1f, 1f, 1f);
        Main_S.startColor = new Color(0f, 0f, 0f, 1f);
    }

    /// <summary>
    /// Applies only the color half of Configure_Partical_Colors_Materials, with the same
    /// first-match search and white/black fallback; materials are untouched.
    /// </summary>
    public void Configure_Partical_Colors(Sprite spr_Sprite_Data)
    {
        ParticleSystem.MainModule Main_A = pe_Ex_Comp_Main_A.main;
        ParticleSystem.MainModule Main_B = pe_Ex_Comp_Main_B.main;
        ParticleSystem.MainModule Main_S = pe_Ex_Comp_Secondary.main;

        for (int i = 0; i < arr_Throw_Object_PE_Attributes.Length; i++)
        {
            if (spr_Sprite_Data == arr_Throw_Object_PE_Attributes[i].Throw_Object_Sprite)
            {
                Main_A.startColor = arr_Throw_Object_PE_Attributes[i].col_Main_pe_Color;
                Main_B.startColor = arr_Throw_Object_PE_Attributes[i].col_Main_pe_Color;

                Main_S.startColor = arr_Throw_Object_PE_Attributes[i].col_Secondary_pe_Color;

                return;
            }
        }

        Main_A.startColor = new Color(1f, 1f, 1f, 1f);
        Main_B.startColor = new Color(1f, 1f, 1f, 1f);
        Main_S.startColor = new Color(0f, 0f, 0f, 1f);
    }

    /// <summary>
    /// Material-only lookup: ids 1 and 2 return after setting their pool; any other id keeps
    /// searching later entries, and if none returns, pool 1 is used.
    /// </summary>
    public void Configure_Partical_Material(Sprite spr_Sprite_Data)
    {
        for (int i = 0; i < arr_Throw_Object_PE_Attributes.Length; i++)
        {
            if (spr_Sprite_Data == arr_Throw_Object_PE_Attributes[i].Throw_Object_Sprite)
            {
                switch (arr_Throw_Object_PE_Attributes[i].int_Material_Id)
                {
                    case 1:
                        Set_Partical_Material(mat_pe_Material_arry_1);
                        return;

                    case 2:
                        Set_Partical_Material(mat_pe_Material_arry_2);
                        return;
                }
            }
        }

        Set_Partical_Material(mat_pe_Material_arry_1);
    }

    /// <summary>
    /// Draws distinct random materials from the pool for the three burst renderers.
    /// </summary>
    public void Set_Partical_Material(Material[] mat_pe_Material_arry)
    {
        List<int> lst_Material_List_Items_Full = new List<int>();
        List<int> lst_Material_List_Items_Selected = new List<int>();

        for (int i = 0; i < (mat_pe_Material_arry.Length); i++)
        {
            lst_Material_List_Items_Full.Add(i);
        }

        // Removing each drawn index from the remaining list makes this a random permutation of all
        // indices, so the first three picks never repeat. Example: for length 4 the picks could
        // run 2, 0, 3, 1, giving materials 2, 0 and 3.
        for (int i = 0; i < mat_pe_Material_arry.Length; i++)
        {
            // Random.Range with int arguments excludes the upper bound, so the pick is always a
            // valid list index.
            int temp_i = lst_Material_List_Items_Full[UnityEngine.Random.Range(0, lst_Material_List_Items_Full.Count)];
            lst_Material_List_Items_Selected.Add(temp_i);
            lst_Material_List_Items_Full.Remove(temp_i);
        }

        // Requires at least three materials; with fewer, reading picks 1 or 2 throws.
        pe_Ex_Comp_Main_A.GetComponent<Renderer>().material = mat_pe_Material_arry[lst_Material_List_Items_Selected[0]];
        pe_Ex_Comp_Main_B.GetComponent<Renderer>().material = mat_pe_Material_arry[lst_Material_List_Items_Selected[1]];
        pe_Ex_Comp_Secondary.GetComponent<Renderer>().material = mat_pe_Material_arry[lst_Material_List_Items_Selected[2]];
    }

    /// <summary>
    /// Sorts and scales the cross sprite by the position, then starts its hide timer if it is
    /// visible.
    /// </summary>
    public void Configure_Cross_Image(int int_Throw_Object_Sort_Position)
    {
        GetComponent<SpriteRenderer>().sortingOrder = int_Throw_Object_Sort_Position;

        float flt_Sort_Position = 0f;
        switch (int_Throw_Object_Sort_Position)
        {
            case 1:
                flt_Sort_Position = 0.5f; break;
            case 3:
                flt_Sort_Position = 0.625f; break;
            case 5:
                flt_Sort_Position = 0.75f; break;
            case 7:
                flt_Sort_Position = 0.875f; break;
            case 9:
                flt_Sort_Position = 1f; break;
        }

        // Multiplies the current scale instead of setting it, so a second call compounds: scale 2
        // at position 5 becomes 1.5, then 1.125. Z is reset to 1.
        gameObject.GetComponent<SpriteRenderer>().transform.localScale = new Vector3(gameObject.GetComponent<SpriteRenderer>().transform.localScale.x * flt_Sort_Position, gameObject.GetComponent<SpriteRenderer>().transform.localScale.y * flt_Sort_Position, 1f);

        Start_Cross_Image();
    }

    public void Start_Explosion()
    {
        StartCoroutine(Start_Explosion_Delay());
    }
    /// <summary>
    /// Destroying the object also ends any cross-image coroutine still pending on it.
    /// </summary>
    IEnumerator Start_Explosion_Delay()
    {
        yield return new WaitForSeconds(flt_Explosion_Throw_Object_Time_Alive);
        Destroy(gameObject);
    }

    public void Start_Cross_Image()
    {
        // A disabled renderer here means the cross was never shown, so no timer is needed.
        if (GetComponent<SpriteRenderer>().enabled == true)
        {
            StartCoroutine(Start_Cross_Image_Delay());
        }
    }

    IEnumerator Start_Cross_Image_Delay()
    {
        yield return new WaitForSeconds(flt_Exp_Cross_Image_Time_Alive);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
    }

    void Update()
    {

    }
}

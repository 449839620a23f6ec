/*
 * Drives one thrown object along a quadratic Bézier arc whose depth, shape, speed and spin scale
 * with a difficulty level measured against 50. Configure_Throw_Object must be called first. It
 * rolls a depth tier, which later steps read through flt_Horizion_Line, then picks endpoint
 * heights and a point the arc must pass through, and solves the control point vec2_Point_B from
 * them. Throw_Object_Start_Release then waits a delay and sets bol_Move_Object. After that, Update
 * advances flt_Object_Time, moves, spins and rescales the object, and destroys it once the time
 * leaves the 0–1 range in its direction of travel, updating Game_Level's count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Throw_Object_Prefab : MonoBehaviour
{

    /// <summary>
    /// Holds the Game_Level component; every destroy path calls Count_Throw_Object_Prefab on it,
    /// and the explosion path reaches the Sound_Manager through its go_Game_Manager.
    /// </summary>
    public GameObject obj_Game_Level;

    /// <summary>
    /// Start, control and end points of the arc: Update is at A when flt_Object_Time is 0 and at C
    /// when it is 1. This class sets only the y values of A and C, and Calculate_Vec2_Point_B
    /// solves B.
    /// </summary>
    public Vector2 vec2_Point_A;
    public Vector2 vec2_Point_B;
    public Vector2 vec2_Point_C;

    public Vector2 vec2_Move_Object;
    /// <summary>
    /// Bézier parameter; Calculate_Throw_Object_Speed starts it at 0 or 1 to match the sign of the
    /// speed.
    /// </summary>
    private float flt_Object_Time;
    public bool bol_Move_Object;

    /// <summary>
    /// Latches after the trail is first played so Play is not called again on later frames.
    /// </summary>
    private bool bol_Toggle_Off_Special_Throw_Object_PE;
    /// <summary>
    /// Point the arc is made to pass through, reached at parameter flt_Curve_Input_Time. That time
    /// must lie strictly between 0 and 1, or the denominator in Calculate_Vec2_Point_B is zero.
    /// </summary>
    public Vector2 vec2_Curve_Input_Point;
    public float flt_Curve_Input_Time;

    /// <summary>
    /// Tier scale chosen by Calculate_Throw_Object_Near_Far; Update multiplies it by the special X
    /// and Y modifiers every frame.
    /// </summary>
    public Vector2 vec2_Throw_Object_Scale;

    public Animator ani_Throw_Object_Animator;

    public ParticleSystem pe_Throw_Object;
    /// <summary>
    /// Full-size trail settings, used as they are at tier 5 and scaled down to half at tier 1.
    /// </summary>
    public float pe_Special_Throw_Object_Start_Size;
    public float pe_Special_Throw_Object_Start_Life_Time;
    public float pe_Special_Throw_Object_Radius;
    public GameObject PreFab_Throw_Object_Explosion;

    public bool bol_Is_Special_Throw_Object;
    /// <summary>
    /// Extra scale factors applied in Update; Start sets both to 1.
    /// </summary>
    public float flt_Special_Throw_Object_X_Modifier;
    public float flt_Special_Throw_Object_Y_Modifier;

    public float flt_Throw_Object_Start_Release_Time_Max;
    public float flt_Throw_Object_Start_Release_Time_Min;
    private float flt_Throw_Object_Start_Release_Time;

    /// <summary>
    /// Depth tier as a y value, exactly -1 through -5. It is assigned only from literals, so the ==
    /// comparisons in the rotation and speed methods match exactly.
    /// </summary>
    private float flt_Horizion_Line;

    public float flt_Throw_Object_Rotation_Speed;
    public float flt_Throw_Object_Rotation_Speed_Base;
    public float flt_Throw_Object_Rotation_Speed_Modifier;
    public float flt_Throw_Object_Rotation_Speed_Max_Max;
    public float flt_Throw_Object_Rotation_Speed_Min_Max;
    /// <summary>
    /// Percentage cuts to the spin, one per depth tier.
    /// </summary>
    public float flt_Throw_Object_Rotation_Modifier_Pos_1;
    public float flt_Throw_Object_Rotation_Modifier_Pos_2;
    public float flt_Throw_Object_Rotation_Modifier_Pos_3;
    public float flt_Throw_Object_Rotation_Modifier_Pos_4;
    public float flt_Throw_Object_Rotation_Modifier_Pos_5;

    public float flt_Throw_Object_Speed;
    public float flt_Throw_Object_Speed_Modifier;
    public float flt_Throw_Object_Speed_Base;
    public float flt_Throw_Object_Speed_Max_Max;
    public float flt_Throw_Object_Speed_Min_Max;
    /// <summary>
    /// Percentage cuts to the path speed, one per depth tier.
    /// </summary>
    public float flt_Throw_Object_Speed_Modifier_Pos_1;
    public float flt_Throw_Object_Speed_Modifier_Pos_2;
    public float flt_Throw_Object_Speed_Modifier_Pos_3;
    public float flt_Throw_Object_Speed_Modifier_Pos_4;
    public float flt_Throw_Object_Speed_Modifier_Pos_5;

    /// <summary>
    /// Level offsets where each sine ramp starts; a larger value opens a wider range even at level
    /// 0.
    /// </summary>
    public float flt_Throw_Object_From_To_Base_Start;
    public float flt_Throw_Object_Mid_Point_Offset_Base_Start;
    public float flt_Throw_Object_Max_Arc_Base_Start;

    /// <summary>
    /// Per-tier depth weights that difficulty scales in Calculate_Throw_Object_Near_Far, plus a
    /// flat addition shared by all five tiers.
    /// </summary>
    public float flt_Throw_Object_Distance_Angle_Addition;
    public float flt_Throw_Object_Distance_Pos_1;
    public float flt_Throw_Object_Distance_Pos_2;
    public float flt_Throw_Object_Distance_Pos_3;
    public float flt_Throw_Object_Distance_Pos_4;
    public float flt_Throw_Object_Distance_Pos_5;

    /// <summary>
    /// Highest y for the endpoint heights and for the arc's pass-through point.
    /// </summary>
    private float flt_Max_Ceiling_Height_Point = 4f;

    /// <summary>
    /// Largest horizontal distance of the pass-through point from 0, on either side.
    /// </summary>
    private float flt_Max_Off_Set_Point = 3f;

    /// <summary>
    /// Width used for the slope in Calculate_Throw_Object_Max_Arc; half of it, 11, is the base
    /// horizontal distance there.
    /// </summary>
    private float flt_Max_Screen_Width = 22f;

    public float flt_Screen_Width_Size;
    public float flt_Screen_Height_Size;

    /// <summary>
    /// Difficulty at which the remapped ramps reach full value; the remap methods clamp to it.
    /// </summary>
    private float flt_Max_Difficult_Levels = 50f;
    public float flt_Difficult_Level_t;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Start runs before this object's first Update, so these values are in place before any
        // movement, overwriting any set earlier.
        flt_Special_Throw_Object_X_Modifier = 1f;
        flt_Special_Throw_Object_Y_Modifier = 1f;

        bol_Toggle_Off_Special_Throw_Object_PE = false;
        pe_Throw_Object.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing moves until the release coroutine sets this flag.
        if (bol_Move_Object)
        {
            // Two lerps and a lerp between them give (1-t)²A + 2t(1-t)B + t²C. Vector2.Lerp clamps
            // t to 0–1, so on the frame the time overshoots, the object sits on the endpoint.
            Vector2 ab = Vector2.Lerp(vec2_Point_A, vec2_Point_B, flt_Object_Time);
            Vector2 bc = Vector2.Lerp(vec2_Point_B, vec2_Point_C, flt_Object_Time);
            transform.position = Vector2.Lerp(ab, bc, flt_Object_Time);

            // A negative speed counts down from 1, carrying the object from C back to A.
            flt_Object_Time += flt_Throw_Object_Speed * flt_Throw_Object_Speed_Modifier * Time.deltaTime;

            // Spin in degrees per second about z; its sign is chosen in
            // Calculate_Throw_Object_Rotation.
            transform.Rotate(Vector3.forward * Time.deltaTime * flt_Throw_Object_Rotation_Speed * flt_Throw_Object_Rotation_Speed_Modifier);

            transform.localScale = new Vector2(vec2_Throw_Object_Scale.x * flt_Special_Throw_Object_X_Modifier,
                                               vec2_Throw_Object_Scale.y * flt_Special_Throw_Object_Y_Modifier); 

            // Special objects start their trail once, after the first tenth of the path and before
            // the last tenth.
            if (flt_Object_Time < 0.9f && flt_Object_Time > 0.1f && bol_Is_Special_Throw_Object && !bol_Toggle_Off_Special_Throw_Object_PE)
            {
                pe_Throw_Object.Play();
                bol_Toggle_Off_Special_Throw_Object_PE = true;
            }

            // Forward throws end past 1 and backward ones below 0, so only one check can hold for
            // a given speed sign, and a speed of 0 meets neither. Ordinary objects pass the
            // collection test before removal; special ones skip it.
            if (flt_Object_Time > 1f && flt_Throw_Object_Speed > 0f)
            {
                if (!bol_Is_Special_Throw_Object)
                {
                    Destory_Throw_Object_Prefab();
                }
                else
                {
                    Destory_Throw_Object_Prefab_No_Test();
                }
            }

            if (flt_Object_Time < 0f && flt_Throw_Object_Speed < 0f)
            {
                if (!bol_Is_Special_Throw_Object)
                {
                    Destory_Throw_Object_Prefab();
                }
                else
                {
                    Destory_Throw_Object_Prefab_No_Test();
                }
            }
        }
    }


    /// <summary>
    /// Uses the caller's delay when asked, otherwise a random one between the Min and Max fields;
    /// Random.Range on floats includes both ends.
    /// </summary>
    public void Throw_Object_Start_Release(bool bol_Set_Manual_Release_Time, float flt_Throw_Object_Manual_Release_Time)
    {
        if (bol_Set_Manual_Release_Time)
        {
            flt_Throw_Object_Start_Release_Time = flt_Throw_Object_Manual_Release_Time;
        }
        else
        {
            flt_Throw_Object_Start_Release_Time = Random.Range(flt_Throw_Object_Start_Release_Time_Min, flt_Throw_Object_Start_Release_Time_Max);
        }

        StartCoroutine(Throw_Object_Start_Release_Timer());
    }


    IEnumerator Throw_Object_Start_Release_Timer()
    {
        // Until this runs, the object waits where Configure_Throw_Object placed it.
        yield return new WaitForSeconds(flt_Throw_Object_Start_Release_Time);
        bol_Move_Object = true;
    }

    /// <summary>
    /// Asks Game_Level to test this object before removing it, then updates the count.
    /// </summary>
    public void Destory_Throw_Object_Prefab()
    {
        obj_Game_Level.GetComponent<Game_Level>().Test_Is_Throw_Object_Collected_Item(gameObject, 1, 0, 0, 0, false);

        // Unity defers Destroy to the end of the frame, so this object still exists when
        // Count_Throw_Object_Prefab runs next.
        Destroy(gameObject);

        obj_Game_Level.GetComponent<Game_Level>().Count_Throw_Object_Prefab();
    }

    /// <summary>
    /// Removes the object and updates Game_Level's count without the collection test; Update uses
    /// this path for special objects.
    /// </summary>
    public void Destory_Throw_Object_Prefab_No_Test()
    {
        Destroy(gameObject);

        obj_Game_Level.GetComponent<Game_Level>().Count_Throw_Object_Prefab();
    }

    /// <summary>
    /// Optionally plays the explosion sound and spawns the explosion prefab at this position with
    /// no rotation. It hands the prefab this object's sprite, position, sort order and the cross
    /// flag, then removes the object, also skipping the collection test.
    /// </summary>
    public void Destory_Throw_Object_Prefab_No_Test(bool bol_Create_Throw_Object_Explosion, bool bol_Create_Cross_Throw_Object)
    {
        if (bol_Create_Throw_Object_Explosion)
        {
            obj_Game_Level.GetComponent<Game_Level>().go_Game_Manager.GetComponent<Sound_Manager>().Play_Sound("Expolsion");

            GameObject Particle_Explosion = Instantiate(PreFab_Throw_Object_Explosion,
                                                        gameObject.transform.position,
                                                        Quaternion.Euler(0, 0, 0));
            
            Particle_Explosion.GetComponent<Explosion_Throw_Object>().Configure_Partical_Engines(gameObject.GetComponent<SpriteRenderer>().sprite,
                                                                                                 gameObject.transform.position,
                                                                                                 gameObject.GetComponent<SpriteRenderer>().sortingOrder,
                                                                                                 bol_Create_Cross_Throw_Object);
        }

        Destroy(gameObject);
        obj_Game_Level.GetComponent<Game_Level>().Count_Throw_Object_Prefab();
    }

    /// <summary>
    /// Prepares the object for a run from a difficulty level, a sprite, the special flag and two
    /// trail colors; call it before Throw_Object_Start_Release.
    /// </summary>
    public void Configure_Throw_Object(float flt_Difficult_Level, 
                                       Sprite spr_Sprite_Data,
                                       bool bol_Is_Special_Throw_Object_Data,
                                       Color col_PE_Grad_Color_1,
                                       Color col_PE_Grad_Color_2)
    {
        flt_Difficult_Level_t = flt_Difficult_Level;
        bol_Is_Special_Throw_Object = bol_Is_Special_Throw_Object_Data;

        // Order matters: the tier roll sets the line, scale and sort order that later steps read.
        // Endpoint heights and the horizontal offset must exist before
        // Calculate_Throw_Object_Max_Arc, and point B needs all three points.
        Calculate_Throw_Object_Near_Far();


        Calculate_Throw_Object_Horizon_Line();
        Calculate_Throw_Object_Rotation();
        Calculate_Throw_Object_Speed();
        Calculate_Throw_Object_From_To_Level();
        Calculate_Throw_Object_Mid_Point_Offset();
        Calculate_Throw_Object_Max_Arc();
        Calculate_Vec2_Point_B();
        // Must follow the tier roll, which leaves the sprite order at a tier id of 1–5 for this
        // method to remap.
        ReAdjust_Throw_Object_Sort_Order();

        gameObject.GetComponent<SpriteRenderer>().sprite = spr_Sprite_Data;

        // Holds the object here until release; the first moving frame jumps it onto the curve.
        transform.position = new Vector2(-11, 0);

        // The collider matches the new sprite's bounds, so the sprite is assigned first; the
        // transform's scale then applies to both.
        Vector2 v2_Throw_Object_Size = gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size;
        gameObject.GetComponent<BoxCollider2D>().size = v2_Throw_Object_Size;

        // Only special objects animate.
        ani_Throw_Object_Animator.enabled = bol_Is_Special_Throw_Object;

        if (bol_Is_Special_Throw_Object)
        {
            // Particle modules are struct handles onto the system, so setting fields on this local
            // copy changes the system itself.
            var pe_Throw_Object_Col_OverLt = pe_Throw_Object.colorOverLifetime;

            pe_Throw_Object_Col_OverLt.enabled = true;

            Gradient grad = new Gradient();
            // Color fades from the first to the second trail color over each particle's life while
            // alpha goes from opaque to clear.
            grad.SetKeys(new GradientColorKey[] { new GradientColorKey(col_PE_Grad_Color_1, 0.0f), new GradientColorKey(col_PE_Grad_Color_2, 1.0f) },
                         new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(0.0f, 1.0f) }
                        );
            pe_Throw_Object_Col_OverLt.color = grad;
        }
        else
        {
            pe_Throw_Object.Stop();
        }
    }

    /// <summary>
    /// Both bounds grow linearly with difficulty from the base: with Max_Max 100, Min_Max 50, base
    /// 20 and level 25, the spin is drawn from 45 to 70.
    /// </summary>
    public void Calculate_Throw_Object_Rotation()
    {
        float flt_Throw_Object_Rotation_Speed_Max = ((flt_Throw_Object_Rotation_Speed_Max_Max / flt_Max_Difficult_Levels) * flt_Difficult_Level_t)
                                                     + flt_Throw_Object_Rotation_Speed_Base;
        float flt_Throw_Object_Rotation_Speed_Min = ((flt_Throw_Object_Rotation_Speed_Min_Max / flt_Max_Difficult_Levels) * flt_Difficult_Level_t)
                                                     + flt_Throw_Object_Rotation_Speed_Base;

        flt_Throw_Object_Rotation_Speed = Random.Range(flt_Throw_Object_Rotation_Speed_Min, flt_Throw_Object_Rotation_Speed_Max);

        // Each tier removes its own percentage, so a Pos_5 of 25 turns a spin of 60 into 45. Tier
        // 1, on line -1, falls to the final branch.
        if (flt_Horizion_Line == -5)
        {
            flt_Throw_Object_Rotation_Speed = flt_Throw_Object_Rotation_Speed -
                (flt_Throw_Object_Rotation_Modifier_Pos_5 / 100) * flt_Throw_Object_Rotation_Speed;
        }
        else if (flt_Horizion_Line == -4)
        {
            flt_Throw_Object_Rotation_Speed = flt_Throw_Object_Rotation_Speed -
                (flt_Throw_Object_Rotation_Modifier_Pos_4 / 100) * flt_Throw_Object_Rotation_Speed;
        }
        else if (flt_Horizion_Line == -3)
        {
            flt_Throw_Object_Rotation_Speed = flt_Throw_Object_Rotation_Speed -
                (flt_Throw_Object_Rotation_Modifier_Pos_3 / 100) * flt_Throw_Object_Rotation_Speed;
        }
        else if (flt_Horizion_Line == -2)
        {
            flt_Throw_Object_Rotation_Speed = flt_Throw_Object_Rotation_Speed -
                (flt_Throw_Object_Rotation_Modifier_Pos_2 / 100) * flt_Throw_Object_Rotation_Speed;
        }
        else
        {
            flt_Throw_Object_Rotation_Speed = flt_Throw_Object_Rotation_Speed -
                (flt_Throw_Object_Rotation_Modifier_Pos_1 / 100) * flt_Throw_Object_Rotation_Speed;
        }

        // Random.Range on ints excludes the upper bound, making this an even coin flip for spin
        // direction.
        if (Random.Range(0, 2) == 0)
        {
            flt_Throw_Object_Rotation_Speed = flt_Throw_Object_Rotation_Speed * -1f;
        }
        else
        {
            flt_Throw_Object_Rotation_Speed = flt_Throw_Object_Rotation_Speed * 1f;
        }
    }

    /// <summary>
    /// Uses the same difficulty ramp and tier percentage as the spin, applied to path speed; a
    /// Pos_3 of 40 turns a speed of 0.5 into 0.3.
    /// </summary>
    public void Calculate_Throw_Object_Speed()
    {
        float flt_Throw_Object_Speed_Max = ((flt_Throw_Object_Speed_Max_Max / flt_Max_Difficult_Levels) * flt_Difficult_Level_t)
                                          + flt_Throw_Object_Speed_Base;

        float flt_Throw_Object_Speed_Min = ((flt_Throw_Object_Speed_Min_Max / flt_Max_Difficult_Levels) * flt_Difficult_Level_t)
                                          + flt_Throw_Object_Speed_Base;

        flt_Throw_Object_Speed = Random.Range(flt_Throw_Object_Speed_Min, flt_Throw_Object_Speed_Max);

        if (flt_Horizion_Line == -5)
        {
            flt_Throw_Object_Speed = flt_Throw_Object_Speed -
                (flt_Throw_Object_Speed_Modifier_Pos_5 / 100) * flt_Throw_Object_Speed;
        }
        else if (flt_Horizion_Line == -4)
        {
            flt_Throw_Object_Speed = flt_Throw_Object_Speed -
                (flt_Throw_Object_Speed_Modifier_Pos_4 / 100) * flt_Throw_Object_Speed;
        }
        else if (flt_Horizion_Line == -3)
        {
            flt_Throw_Object_Speed = flt_Throw_Object_Speed -
                (flt_Throw_Object_Speed_Modifier_Pos_3 / 100) * flt_Throw_Object_Speed;
        }
        else if (flt_Horizion_Line == -2)
        {
            flt_Throw_Object_Speed = flt_Throw_Object_Speed -
                (flt_Throw_Object_Speed_Modifier_Pos_2 / 100) * flt_Throw_Object_Speed;
        }
        else
        {
            flt_Throw_Object_Speed = flt_Throw_Object_Speed -
                (flt_Throw_Object_Speed_Modifier_Pos_1 / 100) * flt_Throw_Object_Speed;
        }

        // The coin flip also picks the direction: time starts at 1 with a negative speed to run
        // from C to A, or at 0 with a positive speed to run from A to C.
        if (Random.Range(0, 2) == 0)
        {
            flt_Object_Time = 1f;
            flt_Throw_Object_Speed = flt_Throw_Object_Speed * -1f;
        }
        else
        {
            flt_Object_Time = 0f;
            flt_Throw_Object_Speed = flt_Throw_Object_Speed * 1f;
        }
    }


    /// <summary>
    /// Rolls one of five depth tiers from weights that shift with difficulty, then sets the scale,
    /// trail size, sort order and line for that tier.
    /// </summary>
    public void Calculate_Throw_Object_Near_Far()
    {
        // Each weight is Pos × tan(90° − 1.8° × level) + Angle_Addition. At level 25 the tangent
        // is 1, so the Pos fields count directly; at level 50 it is 0 and every tier gets just the
        // addition, 20% apiece.
        float flt_Level_Angle = (flt_Difficult_Level_t / flt_Max_Difficult_Levels) * 90f;
        float flt_Weight_Angle_Radian = (90f - flt_Level_Angle) * Mathf.PI / 180f;

        float flt_Depth_Weight_1;
        float flt_Depth_Weight_2;
        float flt_Depth_Weight_3;
        float flt_Depth_Weight_4;
        float flt_Depth_Weight_5;

        flt_Depth_Weight_1 = (flt_Throw_Object_Distance_Pos_1 * (Mathf.Tan(flt_Weight_Angle_Radian)) + flt_Throw_Object_Distance_Angle_Addition);
        flt_Depth_Weight_2 = (flt_Throw_Object_Distance_Pos_2 * (Mathf.Tan(flt_Weight_Angle_Radian)) + flt_Throw_Object_Distance_Angle_Addition);
        flt_Depth_Weight_3 = (flt_Throw_Object_Distance_Pos_3 * (Mathf.Tan(flt_Weight_Angle_Radian)) + flt_Throw_Object_Distance_Angle_Addition);
        flt_Depth_Weight_4 = (flt_Throw_Object_Distance_Pos_4 * (Mathf.Tan(flt_Weight_Angle_Radian)) + flt_Throw_Object_Distance_Angle_Addition);
        flt_Depth_Weight_5 = (flt_Throw_Object_Distance_Pos_5 * (Mathf.Tan(flt_Weight_Angle_Radian)) + flt_Throw_Object_Distance_Angle_Addition);

        // The five weights become cumulative percentage bounds; flt_Depth_Roll is compared
        // against them to pick a depth.
        float flt_Depth_Weight_Total = flt_Depth_Weight_1 + flt_Depth_Weight_2 + flt_Depth_Weight_3 + flt_Depth_Weight_4 + flt_Depth_Weight_5;

        // Example at level 25 with Pos 40, 30, 15, 10, 5 and no addition: the bounds are 40, 70,
        // 85 and 95, so a roll of 72 lands in tier 3.
        float flt_Depth_Bound_1 = (flt_Depth_Weight_1 / flt_Depth_Weight_Total) * 100;
        float flt_Depth_Bound_2 = (flt_Depth_Weight_2 / flt_Depth_Weight_Total) * 100 + flt_Depth_Bound_1;
        float flt_Depth_Bound_3 = (flt_Depth_Weight_3 / flt_Depth_Weight_Total) * 100 + flt_Depth_Bound_2;
        float flt_Depth_Bound_4 = (flt_Depth_Weight_4 / flt_Depth_Weight_Total) * 100 + flt_Depth_Bound_3;

        // The roll can reach 100.1, so anything above bound 4, including that margin, goes to tier
        // 5.
        float flt_Depth_Roll = Random.Range(0f, 100.1f);


        // A roll exactly on bound 1 is taken here, since this test runs first.
        if (flt_Depth_Roll <= flt_Depth_Bound_1)
        {
            // Tier scales rise by 0.0625 from 0.25 to 0.5, and the trail size, lifetime and radius
            // multipliers are twice the scale, from 0.5 to 1.
            vec2_Throw_Object_Scale = new Vector2(0.25f, 0.25f);

            transform.localScale = new Vector2(0.25f, 0.25f);

            if (bol_Is_Special_Throw_Object)
            {
                var flt_PE_Start_Size = pe_Throw_Object.main;
                flt_PE_Start_Size.startSize = (pe_Special_Throw_Object_Start_Size * 0.5f);
                flt_PE_Start_Size.startLifetime = (pe_Special_Throw_Object_Start_Life_Time * 0.5f);

                var pe_Special_Throw_Object_Radius_New = pe_Throw_Object.shape;
                pe_Special_Throw_Object_Radius_New.radius = (pe_Special_Throw_Object_Radius * 0.5f);
            }

            // Here the sort order is only a tier id; ReAdjust_Throw_Object_Sort_Order turns it
            // into the final drawing order.
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
            flt_Horizion_Line = -1f;
        }

        else if (flt_Depth_Roll >= flt_Depth_Bound_1 && flt_Depth_Roll < flt_Depth_Bound_2)
        {
            vec2_Throw_Object_Scale = new Vector2(0.3125f, 0.3125f);

            transform.localScale = new Vector2(0.3125f, 0.3125f);

            if (bol_Is_Special_Throw_Object)
            {
                var flt_PE_Start_Size = pe_Throw_Object.main;
                flt_PE_Start_Size.startSize = (pe_Special_Throw_Object_Start_Size * 0.625f);
                flt_PE_Start_Size.startLifetime = (pe_Special_Throw_Object_Start_Life_Time * 0.625f);

                var pe_Special_Throw_Object_Radius_New = pe_Throw_Object.shape;
                pe_Special_Throw_Object_Radius_New.radius = (pe_Special_Throw_Object_Radius * 0.625f);
            }
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;
            flt_Horizion_Line = -2f;
        }

        else if (flt_Depth_Roll >= flt_Depth_Bound_2 && flt_Depth_Roll < flt_Depth_Bound_3)
        {
            vec2_Throw_Object_Scale = new Vector2(0.375f, 0.375f);

            transform.localScale = new Vector2(0.375f, 0.375f);

            if (bol_Is_Special_Throw_Object)
            {
                var flt_PE_Start_Size = pe_Throw_Object.main;
                flt_PE_Start_Size.startSize = (pe_Special_Throw_Object_Start_Size * 0.75f);
                flt_PE_Start_Size.startLifetime = (pe_Special_Throw_Object_Start_Life_Time * 0.75f);

                var pe_Special_Throw_Object_Radius_New = pe_Throw_Object.shape;
                pe_Special_Throw_Object_Radius_New.radius = (pe_Special_Throw_Object_Radius * 0.75f);
            }
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            flt_Horizion_Line = -3f;
        }

        else if (flt_Depth_Roll >= flt_Depth_Bound_3 && flt_Depth_Roll < flt_Depth_Bound_4)
        {
            vec2_Throw_Object_Scale = new Vector2(0.4375f, 0.4375f);

            transform.localScale = new Vector2(0.4375f, 0.4375f);

            if (bol_Is_Special_Throw_Object)
            {
                var flt_PE_Start_Size = pe_Throw_Object.main;
                flt_PE_Start_Size.startSize = (pe_Special_Throw_Object_Start_Size * 0.875f);
                flt_PE_Start_Size.startLifetime = (pe_Special_Throw_Object_Start_Life_Time * 0.875f);

                var pe_Special_Throw_Object_Radius_New = pe_Throw_Object.shape;
                pe_Special_Throw_Object_Radius_New.radius = (pe_Special_Throw_Object_Radius * 0.875f);
            }
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 2;
            flt_Horizion_Line = -4f;
        }

        else
        {
            vec2_Throw_Object_Scale = new Vector2(0.5f, 0.5f);

            transform.localScale = new Vector2(0.5f, 0.5f);

            if (bol_Is_Special_Throw_Object)
            {
                var flt_PE_Start_Size = pe_Throw_Object.main;
                flt_PE_Start_Size.startSize = (pe_Special_Throw_Object_Start_Size * 1f);
                flt_PE_Start_Size.startLifetime = (pe_Special_Throw_Object_Start_Life_Time * 1f);

                var pe_Special_Throw_Object_Radius_New = pe_Throw_Object.shape;
                pe_Special_Throw_Object_Radius_New.radius = (pe_Special_Throw_Object_Radius * 1f);
            }
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
            // The largest tier sits on the lowest line, -5.
            flt_Horizion_Line = -5f;
        }
    }

    /// <summary>
    /// Puts both endpoints on the tier's line and the pass-through point at horizontal 0.
    /// </summary>
    public void Calculate_Throw_Object_Horizon_Line()
    {
        vec2_Point_A.y = flt_Horizion_Line;
        vec2_Point_C.y = flt_Horizion_Line;
        vec2_Curve_Input_Point.x = 0;
    }

    /// <summary>
    /// Remaps the level from 0–50 onto Base_Start–50, clamped at 50, and uses the sine of that
    /// share of 90° to open the height range above the line.
    /// </summary>
    public void Calculate_Throw_Object_From_To_Level()
    {
        float flt_Level_Scale = ((flt_Max_Difficult_Levels - flt_Throw_Object_From_To_Base_Start) / flt_Max_Difficult_Levels);

        float flt_Remapped_Level = ((flt_Difficult_Level_t * flt_Level_Scale) + flt_Throw_Object_From_To_Base_Start);

        if (flt_Remapped_Level > flt_Max_Difficult_Levels)
        {
            flt_Remapped_Level = flt_Max_Difficult_Levels;
        }

        float flt_Angle_Radian = (flt_Remapped_Level / flt_Max_Difficult_Levels) * 90f * Mathf.PI / 180f;
        float flt_Sine_Factor = Mathf.Sin(flt_Angle_Radian);
        // Max height is line + (4 − line) × sine. With line -3, Base_Start 10 and level 15, the
        // remapped level is 22, the angle 39.6° and the sine about 0.637, giving a max of about
        // 1.46.
        float flt_Max_Height = (flt_Horizion_Line + ((flt_Max_Ceiling_Height_Point + (flt_Horizion_Line * -1f)) * flt_Sine_Factor));

        // The two heights are drawn independently between the line and that max, so a throw can
        // end higher or lower than it starts.
        vec2_Point_A.y = Random.Range(flt_Horizion_Line, flt_Max_Height);
        vec2_Point_C.y = Random.Range(flt_Horizion_Line, flt_Max_Height);
    }

    public void Calculate_Throw_Object_Mid_Point_Offset()
    {
        /*
         * Minimum stage is 0 and max stage is 50.0
         * The higher the stage size the larger the range in the value take 
         */

        float flt_Level_Scale = ((flt_Max_Difficult_Levels - flt_Throw_Object_Mid_Point_Offset_Base_Start) / flt_Max_Difficult_Levels);

        float flt_Remapped_Level = ((flt_Difficult_Level_t * flt_Level_Scale) + flt_Throw_Object_Mid_Point_Offset_Base_Start);

        if (flt_Remapped_Level > flt_Max_Difficult_Levels)
        {
            flt_Remapped_Level = flt_Max_Difficult_Levels;
        }

        float flt_Angle_Radian = (flt_Remapped_Level / flt_Max_Difficult_Levels) * 90f * Mathf.PI / 180f;
        float flt_Sine_Factor = Mathf.Sin(flt_Angle_Radian);
        // Uses the same sine remap with this field's base; at a remapped level of 50 the sine is 1
        // and the offset reaches up to 3.
        float flt_Max_Offset = flt_Max_Off_Set_Point * flt_Sine_Factor;

        vec2_Curve_Input_Point.x = Random.Range(0f, flt_Max_Offset);

        // An even coin flip puts the offset on either side of 0.
        if (Random.Range(0, 2) == 0)
        {
            vec2_Curve_Input_Point.x = vec2_Curve_Input_Point.x * -1f;
        }
        else
        {
            vec2_Curve_Input_Point.x = vec2_Curve_Input_Point.x * 1f;
        }
    }

    /// <summary>
    /// Picks the pass-through height between a floor taken from the straight line joining the
    /// endpoint heights and the ceiling of 4, with the floor dropping as difficulty rises.
    /// </summary>
    public void Calculate_Throw_Object_Max_Arc()
    {
        float flt_Level_Scale = ((flt_Max_Difficult_Levels - flt_Throw_Object_Max_Arc_Base_Start) / flt_Max_Difficult_Levels);

        float flt_Remapped_Level = ((flt_Difficult_Level_t * flt_Level_Scale) + flt_Throw_Object_Max_Arc_Base_Start);

        if (flt_Remapped_Level > flt_Max_Difficult_Levels)
        {
            flt_Remapped_Level = flt_Max_Difficult_Levels;
        }

        float flt_Angle_Radian = (flt_Remapped_Level / flt_Max_Difficult_Levels) * 90f * Mathf.PI / 180;

        float flt_Sine_Factor = Mathf.Sin(flt_Angle_Radian);

        float Line_A;

        // Both branches yield the absolute height difference.
        if (vec2_Point_A.y < vec2_Point_C.y)
        {
            Line_A = Mathf.Abs(vec2_Point_A.y - vec2_Point_C.y);
        }
        else
        {
            Line_A = Mathf.Abs(vec2_Point_C.y - vec2_Point_A.y);
        }

        // Slope across the 22-unit width; atan followed by tan below returns the same ratio, so
        // flt_Rise_At_Curve_Point is Line_B times that slope.
        float flt_Slope = Line_A / flt_Max_Screen_Width;

        float flt_Slope_Degree = (180f / Mathf.PI) * (Mathf.Atan(flt_Slope)); // 180 / PI = 57.2957795; 

        float Line_B;

        if (vec2_Point_A.y < vec2_Point_C.y)
        {
            // Line_B is the horizontal distance from the lower endpoint's side to the pass-through
            // point: 11 plus the offset, mirrored when C is the lower end.
            Line_B = (flt_Max_Screen_Width / 2) + (vec2_Curve_Input_Point.x);
        }
        else
        {
            Line_B = (flt_Max_Screen_Width / 2) + (vec2_Curve_Input_Point.x * -1f);
        }

        float flt_Slope_Radian = (flt_Slope_Degree * Mathf.PI) / 180;

        float flt_Rise_At_Curve_Point = Line_B * Mathf.Tan(flt_Slope_Radian);

        float flt_Line_Height_At_Curve_Point;
        // When the two heights are equal, the else branches apply and the line height is C's.
        if (vec2_Point_A.y < vec2_Point_C.y)
        {
            flt_Line_Height_At_Curve_Point = vec2_Point_A.y + flt_Rise_At_Curve_Point;
        }
        else
        {
            flt_Line_Height_At_Curve_Point = vec2_Point_C.y + flt_Rise_At_Curve_Point;
        }


        // Example: A at -3, C at 1.4 and offset -1 give a slope of 0.2, Line_B 10 and a line
        // height of -1. With a sine of 0.5 the floor is 4 − 5 × 0.5 = 1.5; at sine 1 the floor is
        // the line itself.
        float flt_Min_Arc_Peak = flt_Max_Ceiling_Height_Point - (flt_Max_Ceiling_Height_Point - flt_Line_Height_At_Curve_Point) * flt_Sine_Factor;

        vec2_Curve_Input_Point.y = Random.Range(flt_Min_Arc_Peak, flt_Max_Ceiling_Height_Point);
    }

    /// <summary>
    /// Solves (1−t)²A + 2t(1−t)B + t²C = P for B so the path passes through vec2_Curve_Input_Point
    /// at t = flt_Curve_Input_Time. At t 0.5 with A (-11,-3), C (11,1) and P (0,3), B = 2P −
    /// (A+C)/2 = (0,7).
    /// </summary>
    public void Calculate_Vec2_Point_B()
    {
        vec2_Point_B = -1f * ((1f - flt_Curve_Input_Time) * (1f - flt_Curve_Input_Time) * vec2_Point_A
                              + flt_Curve_Input_Time * flt_Curve_Input_Time * vec2_Point_C
                              - vec2_Curve_Input_Point)
                         / (2f * flt_Curve_Input_Time * (1f - flt_Curve_Input_Time));
    }

    /// <summary>
    /// Turns tier ids 1–5 into sprite orders 9, 7, 5, 3 and 1, with the trail one below the sprite,
    /// except the last case, where both are 1. It reads the order the tier roll left, so it must
    /// run once per roll: a second run maps 9 through the final branch.
    /// </summary>
    public void ReAdjust_Throw_Object_Sort_Order()
    {
        int int_Throw_Object_Sort_Order_Id = gameObject.GetComponent<SpriteRenderer>().sortingOrder;

        if (int_Throw_Object_Sort_Order_Id == 1)
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 9;
            pe_Throw_Object.GetComponent<ParticleSystemRenderer>().sortingOrder = 8;
        }

        else if (int_Throw_Object_Sort_Order_Id == 2)
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
            pe_Throw_Object.GetComponent<ParticleSystemRenderer>().sortingOrder = 6;
        }

        else if (int_Throw_Object_Sort_Order_Id == 3)
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
            pe_Throw_Object.GetComponent<ParticleSystemRenderer>().sortingOrder = 4;
        }

        else if (int_Throw_Object_Sort_Order_Id == 4)
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            pe_Throw_Object.GetComponent<ParticleSystemRenderer>().sortingOrder = 2;
        }

        else
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
            pe_Throw_Object.GetComponent<ParticleSystemRenderer>().sortingOrder = 1;
        }
    }
}

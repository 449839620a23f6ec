/*
 * Plays the explosion clip once each time sub-emitter 2 of this object's particle system comes
 * alive, if bol_Enable_Fire_Works_Sound is set; Fire_Works_Controller sets that flag from the
 * volume setting before each launch.
 */
using UnityEngine;
using System.Timers;

public class FireWorks_Local : MonoBehaviour
{
    void Awake()
    {
        as_AudioSource = GetComponent<AudioSource>();

        bol_Is_FireWorks_Explosion_Alive = false;
    }

    void Start()
    {

    }

    void Update()
    {
        if (bol_Enable_Fire_Works_Sound == true)
        {
            // The latch keeps the clip from repeating every frame while the sub-emitter stays
            // alive; it is cleared once the sub-emitter dies.
            if (this.gameObject.GetComponent<ParticleSystem>().subEmitters.GetSubEmitterSystem(2).IsAlive() && bol_Is_FireWorks_Explosion_Alive == false)
            {
                if ( bol_Enable_Fire_Works_Sound == true )
                { 
                    as_AudioSource.PlayOneShot( ac_FireWorks_Explosion, 1f );    
                }
                
                bol_Is_FireWorks_Explosion_Alive = true;
            }

            if (this.gameObject.GetComponent<ParticleSystem>().subEmitters.GetSubEmitterSystem(2).IsAlive() == false)
            {
                bol_Is_FireWorks_Explosion_Alive = false;
            }
        }
    }

    public bool bol_Enable_Fire_Works_Sound;

    public
        AudioClip ac_FireWorks_Explosion;

    public
        AudioSource as_AudioSource;

    public bool
        bol_Is_FireWorks_Explosion_Alive;
}

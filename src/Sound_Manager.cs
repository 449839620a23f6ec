using UnityEngine;



public class Sound_Manager : MonoBehaviour {

    public AudioClip ac_Button_Click_Menu;
    public AudioClip ac_Button_Click_Levels;
    public AudioClip ac_Shot_Levels;
    public AudioClip ac_Expolsion;
    public AudioClip ac_Celebration;
    public AudioSource as_AudioSource;

	// Use this for initialization
	void Start () {

        // Replaces any AudioSource assigned in the inspector with the one on this GameObject.
        // Play_Sound before Start would use the inspector value.
        as_AudioSource = gameObject.GetComponent<AudioSource>();

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Play_Sound
    /// This routine will take the string of an AudioClip
    /// and then play the AudioClip if the volume is on
    /// </summary>
    public void Play_Sound(string str_Sound_Name)
    {

        //Check if the volume on button is enabled
        if(gameObject.GetComponent<Configure_Start_Menu>().bol_Enable_Volume == false)
        {
            // Checked on every call, so turning volume off takes effect at once, without caching.
            return;
        }

        // Names must match exactly, including "Expolsion". An unknown name falls through and plays
        // nothing.
        switch (str_Sound_Name)
        {
            //Enable the start button
            case "Button_Click_Menu":
                // PlayOneShot lets clips overlap on one source, so rapid clicks do not cut each
                // other off.
                as_AudioSource.PlayOneShot(ac_Button_Click_Menu, 1f);                
                break;

            //Enable the Level Button
            case "Button_Click_Levels":
                as_AudioSource.PlayOneShot(ac_Button_Click_Levels, 1f);
                break;

            //Enable the Shot
            case "Shot":
                as_AudioSource.PlayOneShot(ac_Shot_Levels, 1f);
                break;
            //Enable the Explosion
            case "Expolsion":
                as_AudioSource.PlayOneShot(ac_Expolsion, 1f);
                break;
            //Enable the Celebration
            case "Celebration":
                as_AudioSource.PlayOneShot(ac_Celebration, 1f);
                break;

        }

    }
}

/*
 * Drives the main menu. After a 3.5-second splash it activates the NGUI root, and button handlers
 * switch between the main, level-select and exit panels. They also store the chosen level index in
 * GlovalScripts, load the flight scene, open web pages and toggle audio. Because once_splash_flag
 * is static, returning to this scene later shows the menu at once.
 */
using UnityEngine;

public class Selectmanage : MonoBehaviour {

	public GameObject panel2;
	public GameObject panel1;
	public GameObject panelExit;
	public GameObject loading_Label;
    private TasharenWater tarwater;
	public UILabel uLb;
	private int slEvel=0;
	public UIButton[] ubtt;
    public UIButton soundbt;

	public GameObject SplashImag;

	public GameObject ngui_Obj;
    
    float splash_show_time = 3.5f;
	// Use this for initialization
	void Start () {
		slEvel = slEvel+1;
	}
	
	// Update is called once per frame
	void Update () {


		splash_show_time -=Time.deltaTime;
		
		if(splash_show_time <0 && GlovalScripts.once_splash_flag)
		{
			GlovalScripts.once_splash_flag = false;
			
			ngui_Obj.gameObject.SetActive(true);
		}

		// After the splash this runs every frame, keeping the NGUI root active.
		if(!GlovalScripts.once_splash_flag)
		{
			ngui_Obj.gameObject.SetActive(true);

		}
	}

	public void	levelselect(UIButton uibutton)
	{
		// IndexOf gives the button's position in ubtt, so ubtt's order must match the level order.
		// A button not in the array stores -1.
		GlovalScripts.gv_level_Index = System.Array.IndexOf(ubtt, uibutton);
	}

	public void Level_Start()
	{
		panel2.gameObject.SetActive(false);
        loading_Label.gameObject.SetActive(true);
        Application.LoadLevel("Jet Plane (2 Axis)");
    }
    public void Back_Button()
    {
        panel2.SetActive(false);
        panel1.SetActive(true);
    }

    public void Play_Button()
    {
        panel1.SetActive(false);
        panel2.SetActive(true);
    }

    public void Exit_Button()
    {
        panelExit.SetActive(true);
        panel1.SetActive(false);
    }

    public void Really_Exit()
    {       
        Application.Quit();
    }

    public void Really_Exit_No()
    {
        panelExit.SetActive(false);
        panel1.SetActive(true);
    }

    public void More_Button()
    {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Velrelor+Games");
    }

    public void Rate_Button()
    {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.quabelor.f15.air.gunner.mission");
    }
    public void sound_Button()
    {
        // Flipping the static flag and copying it to AudioListener.pause mutes or resumes all
        // audio, and the setting carries into later scenes.
        GlovalScripts.audio_stop = !GlovalScripts.audio_stop;
        AudioListener.pause = GlovalScripts.audio_stop;
    }

}

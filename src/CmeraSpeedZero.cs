/*
 * Eases the camera's local z toward a far point (-14) when the speed slider reads exactly 0, and
 * toward a near point (-3.69) otherwise, keeping x at 0 and y at 7.3. When ChangRuck_Aular_flag is
 * off and riRuck_falg is set, it moves toward the near point at a faster fixed rate, whatever the
 * slider shows.
 */
using UnityEngine;

public class CmeraSpeedZero : MonoBehaviour {
	public UISlider speedSlider;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(GlovalScripts.ChangRuck_Aular_flag)
		{
			if(speedSlider.value == 0)
			{
                // Lerp by Time.deltaTime moves a share of the remaining gap each frame. At 60 fps,
                // starting from -3.69, the first step gives about -3.69 + (-10.31 × 0.0167) ≈
                // -3.86.
                transform.localPosition = new Vector3(0, 7.3f, Mathf.Lerp(transform.localPosition.z, -14, Time.deltaTime));

			}
			else
			{
				transform.localPosition = new Vector3(0, 7.3f, Mathf.Lerp(transform.localPosition.z, -3.69f, Time.deltaTime*0.05f));
			}
		}
		else
		{
            if (!GlovalScripts.riRuck_falg)
            {
                if (speedSlider.value == 0)
                {
                    transform.localPosition = new Vector3(0, 7.3f, Mathf.Lerp(transform.localPosition.z, -14, Time.deltaTime));

                }
                else
                {
                    transform.localPosition = new Vector3(0, 7.3f, Mathf.Lerp(transform.localPosition.z, -3.69f, Time.deltaTime * 0.05f));
                }
            }
            else
            {
                transform.localPosition = new Vector3(0, 7.3f, Mathf.Lerp(transform.localPosition.z, -3.69f, Time.deltaTime * 0.2f));
            }
               
		}
	}
}

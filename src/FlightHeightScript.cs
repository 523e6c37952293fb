/*
 * Moves a height marker and label from the shared player_pos. A y from -80 to 800 maps the marker
 * to -100..100 and the label to 0..1000; for example, y = 360 gives marker 0 and label 500.
 */
using UnityEngine;

public class FlightHeightScript : MonoBehaviour {

	private float h_pos;
	public UILabel height_label;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.localPosition = new Vector3(-85,(GlovalScripts.player_pos.y+80)*200/880-100,0);
		height_label.text = Mathf.FloorToInt(((GlovalScripts.player_pos.y+80)*200/880-100+100)*5).ToString();
		// Below a reading of 60 the marker pins at the bottom, and above 1000 it pins at the top.
		// The label keeps the unclamped value.
		if(Mathf.FloorToInt(((GlovalScripts.player_pos.y+80)*200/880-100+100)*5) < 60)
		{
			transform.localPosition = new Vector3(-85,-100,0);
			if(GlovalScripts.gv_stage_val == 0)
			{
			}
		}
		else if(Mathf.FloorToInt(((GlovalScripts.player_pos.y+80)*200/880-100+100)*5) >1000)
		{
			transform.localPosition = new Vector3(-85,100,0);
		}
		else
		{

		}
	}
}

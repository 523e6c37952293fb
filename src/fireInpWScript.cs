using UnityEngine;

public class fireInpWScript : MonoBehaviour {

	float w_height;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		w_height = Mathf.Lerp(w_height , GlovalScripts.inp_X ,  Time.deltaTime);
		
		// Smoothed horizontal input tilts the marker by 100 degrees per unit, with the sign
		// flipped.
		transform.localEulerAngles= new Vector3(0,0,-w_height*100);
	}
}

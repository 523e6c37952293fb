using UnityEngine;

public class fireInpCenterScript : MonoBehaviour {

	float C_height;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Smooths vertical input at a rate of deltaTime, then scales it by 250 to give a local UI
		// offset.
		C_height = Mathf.Lerp(C_height , GlovalScripts.inp_Y ,  Time.deltaTime);

		transform.localPosition = new Vector3(0,C_height*250,0);

	}
}

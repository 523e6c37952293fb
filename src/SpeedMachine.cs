using UnityEngine;

public class SpeedMachine : MonoBehaviour {

	public UISlider speed_slider;

	public UILabel speed_label;

	private float speed;

	private float height_val;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Needle target maps slider 0..1 to -100..100; the 0.1 rate makes it trail throttle
		// slowly.
		transform.localPosition = new Vector3(85,Mathf.Lerp(transform.localPosition.y,speed_slider.value*200 - 100,Time.deltaTime*0.1f),0);


		// The eased speed stays unrounded, so it reaches slider times 300; only the label is floored.
		speed = Mathf.Lerp(speed, speed_slider.value*300 ,Time.deltaTime*0.3f);

		speed_label.text = Mathf.FloorToInt(speed).ToString()+"m/s";
	}
}

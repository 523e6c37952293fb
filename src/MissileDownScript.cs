using UnityEngine;

public class MissileDownScript : MonoBehaviour {

	private float down_height;


	float missile_time = 10;
	// Use this for initialization
	void Start () {
		// Aims 10 units below the spawn height; the fast lerp reaches it within a few frames, and
		// movement stops after 10 seconds.
		down_height = transform.position.y - 10;
	}
	
	// Update is called once per frame
	void Update () {
		missile_time -= Time.deltaTime;


		if(missile_time >0)
		{
		transform.position = new Vector3 (transform.position.x , Mathf.Lerp(transform.position.y  , down_height , Time.deltaTime*50) , transform.position.z ) ;
		}
	}
}

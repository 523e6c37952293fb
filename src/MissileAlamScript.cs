/*
 * Follows the player in FixedUpdate. When an enemy rocket clone enters its trigger, it plays the
 * first alarm clip and shows Alam_Obj until a timer runs out: 3 seconds the first time, and 2
 * seconds after each reset.
 */
using UnityEngine;

public class MissileAlamScript : MonoBehaviour {
	
	bool alam_flag;

	public AudioClip[] alam_sound;

	public GameObject player;

	public GameObject Alam_Obj;

	float alam_time = 3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		if(player.gameObject != null)
		{
			transform.position = player.transform.position;
		}

		if(alam_flag)
		{
			Alam_Obj.gameObject.SetActive(true);

			alam_time -= Time.deltaTime;

			if(alam_time <0)
			{
				alam_time = 2;
				alam_flag = false;

				Alam_Obj.gameObject.SetActive(false);
			}

		}
	}





	void OnTriggerEnter(Collider other)
	{
		// Matching uses the exact object name, including the "(Clone)" suffix that Unity adds to
		// instantiated copies. A re-entry while the alarm shows replays the sound but does not
		// restart the timer.
		if(other.gameObject.name == "bullet_rocket_Enenmy(Clone)")
		{
			audio.PlayOneShot(alam_sound[0], 1.0f);
			
			alam_flag = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == "bullet_rocket_Enenmy(Clone)")
		{
			
		}
	}
}

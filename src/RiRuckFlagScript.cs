/*
 * Sets the shared riRuck_falg false while a Player-tagged collider is inside this trigger, and
 * true once it leaves.
 */
using UnityEngine;

public class RiRuckFlagScript : MonoBehaviour {

	FlightSystem flsys;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GlovalScripts.riRuck_falg = false;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GlovalScripts.riRuck_falg = true;
		}
	}


}

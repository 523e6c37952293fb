using UnityEngine;

public class changBrifingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Sets chang_brifing_flag the first time the player enters this trigger; this script never
	/// clears it.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GlovalScripts.chang_brifing_flag = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
	}
}

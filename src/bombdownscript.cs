using UnityEngine;

public class bombdownscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Falls straight down in world space at 100 units per second, regardless of the bomb's
		// rotation.
		transform.Translate(Vector3.down*Time.deltaTime*100,Space.World);
	}
}

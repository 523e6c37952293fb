// Stand-in for the flight kit (flight model, weapons, game manager), which is not in this project:
// only the types and members the scripts call.
using UnityEngine;

public class FlightSystem : MonoBehaviour
{
}

public class GameManager : MonoBehaviour
{
}

public class PlayerController : MonoBehaviour
{
	/// <summary>
	/// Whether the player's controls take input; GameUI clears it while paused or dead.
	/// </summary>
	public bool Active;
}

// Stand-in for the water renderer: only the type, which Selectmanage names.
using UnityEngine;

public class TasharenWater : MonoBehaviour
{
}

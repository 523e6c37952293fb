// Stand-in for the skid-mark renderer: keeps each mark and hands back its index; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class Skidmarks : MonoBehaviour
{
	public readonly List<Vector3> marks = new List<Vector3>();

	public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
	{
		marks.Add(pos);
		return marks.Count - 1;
	}
}

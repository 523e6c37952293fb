/*
 * Every frame, casts three rays straight down, each up to 1 unit long, from the left, middle and
 * right mark points. A mark is added to the shared Skidmarks component only where the ray hits a
 * collider tagged Floor. Each point keeps its own trail index, so one wheel leaving the floor ends
 * only its own trail.
 */
using UnityEngine;

public class MakeskidMark : MonoBehaviour {

	public Skidmarks skidmarks;
	public Transform leftSkidmarkPos;
	public Transform rightSkidmarkPos;
	public Transform middle_mark;

	/// <summary>
	/// Each wheel keeps the index returned by the previous AddSkidMark call, so successive marks
	/// join into one continuous trail; a frame off the Floor sets it to -1, so the next mark starts
	/// a new trail.
	/// </summary>
	private int leftSkidmarkIndex = 1;
	private int rightSkidmarkIndex = 1;
    /// <summary>
    /// Starts at 1 like the other two; that value is passed on the first hit, before any returned
    /// index replaces it.
    /// </summary>
    private int middleSkidmarkIndex = 1;

	public bool LR_flag;
	
	public bool paint_skid_flag;

	void Update () {

        CreateSkidMark();

	}

	void CreateSkidMark () 
	{
        RaycastHit lhit;
        // The tag test runs only after a hit, because && short-circuits, so lhit.transform is
        // never read on a miss. The fixed 1.0 third argument is the same for all three points.
        if (Physics.Raycast(leftSkidmarkPos.position, -Vector3.up, out lhit, 1.0F)&& lhit.transform.tag=="Floor") {
            leftSkidmarkIndex = skidmarks.AddSkidMark(leftSkidmarkPos.position,
		                                          lhit.normal,
		                                          1.0F,
		                                          leftSkidmarkIndex);
        } else {
            leftSkidmarkIndex = -1;
        }

        RaycastHit mhit;
        if (Physics.Raycast(middle_mark.position, -Vector3.up, out mhit, 1.0F)&& mhit.transform.tag=="Floor") {
            middleSkidmarkIndex = skidmarks.AddSkidMark(middle_mark.position,
                                                          mhit.normal,
                                                          1.0F,
                                                          middleSkidmarkIndex);
        } else {
            middleSkidmarkIndex = -1;
        }
        
        RaycastHit hit;
		if (Physics.Raycast(rightSkidmarkPos.position, -Vector3.up, out hit, 1.0F)&& hit.transform.tag=="Floor") {
			rightSkidmarkIndex = skidmarks.AddSkidMark(rightSkidmarkPos.position,
                                                       hit.normal,
                                                       1.0F,
                                                       rightSkidmarkIndex);
		} else {
			rightSkidmarkIndex = -1;
		}
	}
}

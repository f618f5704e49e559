using UnityEngine;

public class secretEnter : MonoBehaviour {

	/// <summary>
	/// Target to track; must be assigned, or every Update throws.
	/// </summary>
	public Transform fallow;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Copies world position only; rotation and scale stay untouched. Update order between
		// scripts is not fixed, so this may lag the target by one frame.
		transform.position=fallow.position;
	}
}

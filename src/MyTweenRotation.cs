using UnityEngine;

public class MyTweenRotation : MonoBehaviour {

	/// <summary>
	/// Spin speed in degrees per second; 100 means one turn every 3.6 seconds.
	/// </summary>
	public float right=100;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.rotation.y>360)
			transform.rotation=new Quaternion(0,0,0,0);
		// Scaled by deltaTime so speed ignores frame rate; at 60 fps, 100 turns about 1.67 degrees
		// per frame, around the object's own up axis since Rotate defaults to local space.
		transform.Rotate(Vector3.up*Time.deltaTime*right);
	}
}

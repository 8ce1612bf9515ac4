using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	
	public float distance;
	
	// Total height of the camera and the place where the camera is looking
	public float height;
	
	// Determined by how much do we Damping (smooth) everything
	public float heightDamping;
	public float rotationDamping;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
	}
	
	/// <summary>
	/// LateUpdate runs after the target has moved this frame, so the camera does not lag a frame
	/// behind.
	/// </summary>
	public virtual void LateUpdate ()
	{
		
		// Early out if we don't have any target
		if (!target)
		{
			return;
		}
		
		// Find the Angle before and the current Angle around
		var wantedRotationAngle = target.eulerAngles.y;
		
		var wantedHeight = target.position.y + height;
		
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		// Damping times deltaTime is the share of the gap closed per frame: with 3 at 60 fps, 5%
		// of the yaw difference; LerpAngle takes the short way around 360.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		// Only yaw is followed; the camera sits distance units behind the target's smoothed
		// heading, then the smoothed height replaces y.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		
		transform.LookAt(target);
	}
}

/*
 * Runs a free-fly controller only while the left mouse button is held. Axis input moves the object
 * along the camera's facing, with speed ramping up each frame to a cap, and mouse motion
 * accumulates yaw and pitch. Releasing the button zeroes both speeds, so each drag starts slow
 * again. The angles are wrapped and clamped, then rebuilt by KeyLookAround and KeyLookUp. That
 * order matters because the first overwrites localRotation and the second multiplies onto it.
 */
using System;
using UnityEngine;

[Serializable]
public class FlyCameraSimple : MonoBehaviour {
	public Camera cameraReference;
	public float sensitivityX;
	public float sensitivityY;
	public float minimumX;
	public float maximumX;
	public float minimumY;
	public float maximumY;
	public float rotationX;
	public float rotationY;
	public float lookSpeed;
	public float SpeedX;
	public float SpeedY;
	public float StepX;
	public float StepY;
	public float MaxSpeedX;
	public float MaxSpeedY;
	public object savey;
	private Color savefog;
	[NonSerialized]
	public static int underwater = 1;
	private bool wasClicked;
	public FlyCameraSimple() {
		sensitivityX = 1f;
		sensitivityY = 1f;
		minimumX = -360f;
		maximumX = 360f;
		minimumY = -360f;
		maximumY = 360f;
		rotationX = 1f;
		rotationY = 1f;
		lookSpeed = 1f;
		SpeedX = 0.001f;
		SpeedY = 0.001f;
		StepX = 0.5f;
		StepY = 0.5f;
		MaxSpeedX = 1f;
		MaxSpeedY = 1f;
	}

	public virtual void start() {
	}

	public virtual void Update() {
		if (Input.GetMouseButton(0))
			wasClicked = true;
		else {
			wasClicked = false;
			SpeedX = 0;
			SpeedY = 0;
		}
		if (wasClicked) {
			if (Input.GetAxis("Vertical") != 0) {
				float vertical = Input.GetAxis("Vertical");
				// Movement is divided by the static underwater factor; at its default of 1 the
				// input passes through unchanged as a float.
				transform.localPosition += cameraReference.transform.localRotation * new Vector3(0.0f, 0.0f, vertical / underwater) * SpeedY;
				// Speed grows by StepY/100 on each frame with input. After a release it goes 0,
				// 0.005, 0.01, and the clamps below cap it at MaxSpeedY/100.
				SpeedY += StepY / 100f;
			}
			if (Input.GetAxis("Horizontal") != 0) {
				float horizontal = Input.GetAxis("Horizontal");
				transform.localPosition += cameraReference.transform.localRotation * new Vector3(horizontal / underwater, 0.0f, 0.0f) * SpeedX;
				SpeedX += StepX / 100f;
			}
			// Lerp clamps t to at most 1 and Time.time soon passes 1, so in practice this adds the
			// mouse delta times the sensitivity.
			rotationX += Mathf.Lerp(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse X") * sensitivityX, Time.time);
			rotationY += Mathf.Lerp(Input.GetAxis("Mouse Y"), Input.GetAxis("Mouse Y") * sensitivityY, Time.time);
			Adjust360andClamp();
			KeyLookAround();
			KeyLookUp();
			if (!(SpeedX <= MaxSpeedX / 100f))
				SpeedX = MaxSpeedX / 100f;
			if (!(SpeedY <= MaxSpeedY / 100f))
				SpeedY = MaxSpeedY / 100f;
			if (!(SpeedX >= -MaxSpeedX / 100f))
				SpeedX = -MaxSpeedX / 100f;
			if (!(SpeedY >= -MaxSpeedY / 100f))
				SpeedY = -MaxSpeedY / 100f;
		}
	}

	public virtual void KeyLookAround() {
		Adjust360andClamp();
		transform.localRotation = Quaternion.AngleAxis(rotationX, Vector3.up);
	}

	public virtual void KeyLookUp() {
		Adjust360andClamp();
		transform.localRotation = transform.localRotation * Quaternion.AngleAxis(rotationY, Vector3.left);
	}

	public virtual void Adjust360andClamp() {
		if (!(rotationX >= -360f))
			rotationX += 360f;
		else if (!(rotationX <= 360f))
			rotationX -= 360f;
		if (!(rotationY >= -360f))
			rotationY += 360f;
		else if (!(rotationY <= 360f))
			rotationY -= 360f;
		rotationX = Mathf.Clamp(rotationX, minimumX, maximumX);
		rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
	}

	public virtual void Start() {
		savey = transform.localPosition.y;
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}

	public virtual void Main() {
	}
}

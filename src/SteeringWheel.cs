/*
 * Produces a steering angle in degrees each frame from arrow keys, mouse, touches or device tilt,
 * and RotableGui negates it to rotate the wheel texture. Without input, the angle eases toward
 * zero. When RotableGui's trabado holds "derecha" or "izquierda", the angle is pinned near -180 or
 * 180 instead.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SteeringWheel : MonoBehaviour {
	public RotableGui rotableGUIScript;
	public float angle;
	public Vector2 pivotPoint;
	public Touch finger;
	public string mode;

	public void Start()
	{
	}

	public void setMode(string md) {
		mode = md;
	}

	public void resetPivot(Vector2 v) {
		pivotPoint = v;
	}

	public void Update() {
		// Lerp with t = 2·deltaTime moves the angle a fraction toward 0 (at 60 fps, 90 becomes
		// about 87); the trabado branches start from a constant, giving about ±174 every frame.
		if (string.IsNullOrEmpty (rotableGUIScript.trabado))
						angle = Mathf.Lerp (angle, 0, 2 * Time.deltaTime);
				else if (rotableGUIScript.trabado == "derecha")
						angle = Mathf.Lerp (-180, 0, 2 * Time.deltaTime);
				else if (rotableGUIScript.trabado == "izquierda")
						angle = Mathf.Lerp (180, 0, 2 * Time.deltaTime);

		// Arrow keys override the easing, and any later mouse or gyro assignment overrides them.
		if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer) {
			if(Input.GetKey(KeyCode.LeftArrow))
				angle = -100;
			if(Input.GetKey(KeyCode.RightArrow))
				angle = 100;
		}
		
		if(mode == "gyro") {
			Debug.Log("jhe susis en mode gyro");
			// Tilt scales linearly, so an acceleration.x of 0.5 gives 135 degrees.
			angle = Input.acceleration.x * 270;
		} else if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer) {
			if(Input.GetMouseButton(0) || Input.GetMouseButton(1) || Input.GetMouseButton(2)) {
				if(Input.mousePosition.x > 0) {
					// Only pointer positions inside a box twice the wheel size, measured from the
					// bottom-left screen corner, steer.
					if(Input.mousePosition.x < rotableGUIScript.size.x * 2) {
						if(Input.mousePosition.y > 0) {
							if(Input.mousePosition.y < rotableGUIScript.size.y * 2) {
								// Vector2.Angle is unsigned (0 to 180), so the sign comes from
								// which side of pivotPoint the pointer is; a pointer straight
								// right of the pivot gives 90.
								if(Input.mousePosition.x < pivotPoint.x)
									angle = -Vector2.Angle(new Vector2(0, 1), Input.mousePosition - (Vector3)pivotPoint);
								else
									angle =  Vector2.Angle(new Vector2(0, 1), Input.mousePosition - (Vector3)pivotPoint);
							}
						}
					}
				}
			}
		} else {
			// Each qualifying touch overwrites angle, so the last one in the array wins.
			for (int i = 0, j = Input.touches.Length; i < j; i++) {
				if(Input.touches[i].position.x > 0) {
					if(Input.touches[i].position.x < rotableGUIScript.size.x * 2) {
						if(Input.touches[i].position.y > 0) {
							if(Input.touches[i].position.y < rotableGUIScript.size.y * 2) {
								if(Input.touches[i].position.x < pivotPoint.x)
									angle = -Vector2.Angle(new Vector2(0, 1), Input.touches[i].position - pivotPoint);
								else
									angle = Vector2.Angle(new Vector2(0, 1), Input.touches[i].position - pivotPoint);
							}
						}
					}
				}
			}
		}
		
	}
}

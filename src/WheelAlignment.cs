/*
 * Keeps a visual wheel on its WheelCollider. It places the wheel at the ground contact or at full
 * suspension drop, turns it by steer angle plus accumulated spin, and spawns a slip effect on
 * strong sideways slip. When a joint is set, it also locks or frees the joint's z motion based on
 * engancheAcoplado.enganchado.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WheelAlignment : MonoBehaviour {

public ConfigurableJoint cfgJoint;
public bool acoplado;
public EngancheCamion engancheAcoplado;
public WheelCollider CorrespondingCollider;
public WheelCollider CorrespondingColliderRotation;
public GameObject SlipPrefab;
public float RotationValue;

public void Start()
{
			// Uncoupled wheels read spin from their own collider, so both references point to the
			// same collider.
			if (!acoplado) {
							CorrespondingColliderRotation = CorrespondingCollider;
			}
			
}


public void Update() {
		RaycastHit hit = new RaycastHit ();

		Vector3 lastPosition = CorrespondingCollider.transform.TransformPoint (CorrespondingCollider.center);
				// The ray covers suspension travel plus radius; on a hit, the wheel centre sits
				// one radius above the contact point.
				if (Physics.Raycast (lastPosition, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)) {
						transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
				} else {
						transform.position = lastPosition - CorrespondingCollider.transform.up * (CorrespondingCollider.suspensionDistance);
				}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler (RotationValue, CorrespondingCollider.steerAngle, 0);

		if (cfgJoint) {
			// While coupled and enganchado, spin comes from CorrespondingColliderRotation, z is
			// locked and the brake is released; otherwise z is free and a 1000 brake torque holds
			// the wheel.
			if (acoplado && engancheAcoplado.enganchado) {
				// rpm·6 converts revolutions per minute to degrees per second, so 100 rpm adds 600
				// degrees per second.
				RotationValue += CorrespondingColliderRotation.rpm * 6 * Time.deltaTime;
				cfgJoint.zMotion = ConfigurableJointMotion.Locked;
				CorrespondingCollider.brakeTorque = 0;

			} else {
			
				// style given to the joint when the pin is unlocked
				RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
				cfgJoint.zMotion = ConfigurableJointMotion.Free;
				CorrespondingCollider.brakeTorque = 1000;

			}
		} else {
						RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
				}

		WheelHit hitWheel = new WheelHit ();
		// When the wheel is not grounded, hitWheel keeps zero slip, so no effect spawns.
		CorrespondingCollider.GetGroundHit (out hitWheel);

		if (Mathf.Abs (hitWheel.sidewaysSlip) > 1.5f)
						if (SlipPrefab) {
								Instantiate (SlipPrefab, hitWheel.point, Quaternion.identity);
						}

}
}

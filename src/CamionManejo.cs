/*
 * Each Update turns the pedals, lever and steering wheel into wheel settings: every wheel in
 * ruedas gets the same torques, the motor's negated in reverse, and the front wheels a steer
 * angle.
 */
using UnityEngine;

//drives the truck: torque from the pedals and the gear lever, steering from the wheel
public class CamionManejo : MonoBehaviour
{
	public bool AttachedTrailer;
	public PedalAcelerador pedalAcelerador;
	public PedalFreno pedalFreno;
	public PalancaCambios palancaCambios;
	public SteeringWheel steeringWheel;
	public WheelCollider[] ruedas;
	public WheelCollider[] ruedasDelanteras;
	public float torqueMotor = 500;
	public float torqueFreno = 1000;
	public float anguloMaximo = 35;

	public void Update()
	{
		float torque = pedalAcelerador.forward * torqueMotor;
		if(palancaCambios.palancaReversa)
		{
			torque = -torque;
		}
		foreach(WheelCollider rueda in ruedas)
		{
			rueda.motorTorque = torque;
			rueda.brakeTorque = pedalFreno.brake * torqueFreno;
		}
		foreach(WheelCollider rueda in ruedasDelanteras)
		{
			// A wheel angle of 180 gives the full 35 degrees, 90 gives 17.5.
			rueda.steerAngle = steeringWheel.angle * anguloMaximo / 180;
		}
	}
}

using UnityEngine;

public class BirdScript : MonoBehaviour {
	public bool stop;
	public bool carRace;
	public WheelJoint2D tire1;
	public WheelJoint2D tire2;
	public JointMotor2D truckMoter;
	public float speed = -600f;
	public float torque = 1000f;

	// stop is set while Accelartor's pedal is held; carRace while its Stop holds the wheels.
	void FixedUpdate () {
		if (stop) {
			truckMoter.motorSpeed = speed;
			truckMoter.maxMotorTorque = torque;
			tire1.motor = truckMoter;
			tire2.motor = truckMoter;
			tire1.useMotor = true;
			tire2.useMotor = true;
			carRace = false;
		} else if (!carRace) {
			tire1.useMotor = false;
			tire2.useMotor = false;
		}
	}
}

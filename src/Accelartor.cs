/*
 * Toggles the stop flag on two BirdScript objects, and in Stop gives both of their tires a motor
 * with zero speed and high torque.
 */
using UnityEngine;

public class Accelartor : MonoBehaviour
{
    public BirdScript birdScript;
    public BirdScript birdScriptTraili;
    public BirdScript birdScriptCrane;


    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
     
    }
  
    /// <summary>
    /// Sets stop to true on birdScript and birdScriptTraili only; Break sets the same two flags
    /// back to false.
    /// </summary>
    void Accelartors()
    {
        birdScript.stop = true;
        birdScriptTraili.stop = true;
    }

    void Break()
    {
        birdScript.stop = false;
        birdScriptTraili.stop = false;
    }

    void Stop()
    {
        // truckMoter gets speed 0 and maxMotorTorque 10000 before it is assigned, so both tires
        // receive a motor that holds them still with strong torque.
        birdScript.tire1.useMotor = true;
        birdScript.truckMoter.motorSpeed = 0;
        birdScript.truckMoter.maxMotorTorque = 10000;
        birdScript.tire1.motor = birdScript.truckMoter;
        birdScript.tire2.motor = birdScript.truckMoter;
        birdScript.carRace = true;
        birdScript.tire1.useMotor = true;
        birdScript.tire2.useMotor = true;
        // carRace is set to true and stop is cleared after the motor setup.
        birdScript.stop = false;

        // Same sequence as above, applied to birdScriptTraili.
        birdScriptTraili.tire1.useMotor = true;
        birdScriptTraili.truckMoter.motorSpeed = 0;
        birdScriptTraili.truckMoter.maxMotorTorque = 10000;
        birdScriptTraili.tire1.motor = birdScriptTraili.truckMoter;
        birdScriptTraili.tire2.motor = birdScriptTraili.truckMoter;
        birdScriptTraili.carRace = true;
        birdScriptTraili.tire1.useMotor = true;
        birdScriptTraili.tire2.useMotor = true;
        birdScriptTraili.stop = false;

    }
}

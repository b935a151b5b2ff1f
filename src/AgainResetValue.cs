/*
 * Restarts the training through the PlayScript on the object named Training_Manue, either when R
 * is pressed or once the stone has no spring and is nearly still; only the automatic path raises
 * the static check flag.
 */
using UnityEngine;

public class AgainResetValue : MonoBehaviour
{
    public Rigidbody2D stone;
    float resetSpeedSqr;
    SpringJoint2D spring;
    public float resetSpeed = 0.025f;

    public static bool check = false;
    // Use this for initialization
    void Start()
    {
        spring = stone.GetComponent<SpringJoint2D>();
        // Squared so Update can compare against sqrMagnitude without a square root; 0.025 gives
        // 0.000625.
        resetSpeedSqr = resetSpeed * resetSpeed;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            GameObject.Find("Training_Manue").GetComponent<PlayScript>().Reset();

        }
        if (spring == null)
        {

            if (stone.velocity.sqrMagnitude < resetSpeedSqr)
            {
                Debug.Log(stone.velocity.sqrMagnitude);
                check = true;
                GameObject.Find("Training_Manue").GetComponent<PlayScript>().Reset();


            }

        }
    }
}

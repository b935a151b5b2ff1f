/*
 * Glides its object to Target: assigning Target restarts the Movement coroutine, which stops once
 * the object is within 0.005 units.
 */
using UnityEngine;
using System.Collections;

public class PropertiesAndCoroutine : MonoBehaviour
{
    public Vector3 Target
    {
        get
        {
            return target;
        }

        set
        {
            target = value;
            StopCoroutine("Movement");
            StartCoroutine("Movement", target);
        }
    }

    Vector3 target;

    //How quickly to move.
    public float smoothing = 100;


    // Use this for initialization
    void Start()
    {
       
    }
    // Update is called once per frame
    void Update()
    {
		
    }

    IEnumerator Movement(Vector3 target)
    {
        while (Vector3.Distance(transform.position, target) > 0.005f)
        {
            // Lerp clamps its factor to 1, so with smoothing of 100 and a 1/60 s frame (1.67) the
            // object lands on the target in one frame; lower smoothing eases it in.
            transform.position = Vector3.Lerp(transform.position, target, smoothing * Time.deltaTime);

            yield return null;
        }
		
    }


}

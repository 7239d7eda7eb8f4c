/*
 * Each physics step, pushes the rigidbody toward the object tagged DeathZone with a constant force
 * and turns it to face that object.
 */
using UnityEngine;

public class ObjMove_CSharp : MonoBehaviour
{
    GameObject target;
    public float power = 6.5f;

    // Use this for initialization
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("DeathZone");
        


	}

    void FixedUpdate()
    {
       
       
        // Normalizing keeps the force at power whatever the distance.
        Vector3 dir = target.transform.position - transform.position;
        GetComponent<Rigidbody>().AddForce(dir.normalized * power);
        transform.LookAt(target.transform.position);
	}
}

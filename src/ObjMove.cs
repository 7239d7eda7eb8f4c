/*
 * Each physics step pushes this body toward the object tagged DeathZone with a constant force of
 * power, and turns it to face that object.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjMove : MonoBehaviour
{
    public float power;
    private GameObject target;

    public ObjMove() {power = 6.5f;}
    // Use this for initialization
    public void Start()
    {
        target = GameObject.FindGameObjectWithTag("DeathZone");
    }

    public void FixedUpdate()
    {
        Vector3 dir = target.transform.position - transform.position;
        GetComponent<Rigidbody>().AddForce(dir.normalized * power);
        transform.LookAt(target.transform.position);
    }
}

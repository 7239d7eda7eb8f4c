/*
 * Fires a bullet on each left mouse click: spawns the prefab at the cannon and sets its velocity
 * along the camera ray through the cursor.
 */
using System;
using UnityEngine;

[Serializable]
public class Cannon : MonoBehaviour
{
    public GameObject prefab;
    public float power;


    public void Update() {
        if (Input.GetMouseButtonDown(0)) {
          GameObject obj = LoadBullet();
          Vector3 dir = Camera.main.ScreenPointToRay(Input.mousePosition).direction.normalized;
          // Speed equals power because the direction is unit length.
          obj.GetComponent<Rigidbody>().velocity = dir * power; 
      }
    }

    public GameObject LoadBullet() {
      GameObject obj = Instantiate(prefab);
      obj.transform.parent = transform;
      obj.transform.localPosition = Vector3.zero;
      return obj;
    }
}

/*
 * On each left mouse click, spawns a bullet at the cannon and fires it from the main camera toward
 * the cursor at speed power.
 */
using UnityEngine;

public class Cannon_CSharp : MonoBehaviour
{
	public GameObject prefab;
	public float power;
    void Update()
    {
        if (Input.GetMouseButtonDown(0)) {
            GameObject obj = LoadBullet();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            Vector3 dir = ray.direction.normalized;
            obj.GetComponent<Rigidbody>().velocity = dir * power;

        }
    }

    //弾をロードするメソッド
    private GameObject LoadBullet()
    {
        GameObject result = Instantiate(prefab);
        result.transform.parent = transform;
        // The parent is set first, so zero local position places the bullet at the cannon's
        // origin.
        result.transform.localPosition = Vector3.zero;
        return result;

    }


}

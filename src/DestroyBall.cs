using System;
using UnityEngine;

[Serializable]
public class DestroyBall : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {
        // Each ball removes itself five seconds after spawning, whether or not it hit anything.
        Destroy(gameObject, 5.0f);
    }

}

using UnityEngine;

public class DestroyBall_CSharp : MonoBehaviour
{

	// Use this for initialization
	void Start()
    {
        // Every ball removes itself five seconds after spawning, hit or not.
        Destroy(gameObject, 5f);
	}
	
}

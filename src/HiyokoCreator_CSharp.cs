/*
 * While the death zone has not been triggered, spawns a copy of obj every interval seconds at a
 * random point and adds one to the shared score for each spawn.
 */
using UnityEngine;

public class HiyokoCreator_CSharp : MonoBehaviour
{
    public GameObject obj;
    private float time = 0f;
    public float interval = 3f;

    // Use this for initialization
    void Start()
    {
		
	}
	
	// Update is called once per frame
	void Update()
    {
        if (!DeathZone_CSharp.dead)
        {
            time += Time.deltaTime;

            if (time > interval)
            {

                // Resetting to zero rather than subtracting interval drops the overshoot, so
                // spawns come slightly more than interval apart.
                time = 0f;
                GameObject hiyoko = Instantiate(obj);
                hiyoko.transform.localPosition = new Vector3(Random.Range(-3f, 3f), Random.Range(1f, 5f), Random.Range(17f, 20f));
                Score_CSharp.score++;
            }
        }

        
		
	}
}

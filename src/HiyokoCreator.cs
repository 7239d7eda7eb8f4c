/*
 * While no hiyoko has reached the death zone, spawns a copy of obj every interval seconds at a
 * random spot ahead and adds a point to the shared score.
 */
using System;
using UnityEngine;

[Serializable]
public class HiyokoCreator : MonoBehaviour
{
    public GameObject obj;
    public float interval;

    private float time;

    public HiyokoCreator(){interval = 3;}
    // Use this for initialization
    public void Start()
    {


    }

    // Update is called once per frame
    public void Update()
    {
        if (DeathZone.dead == false)
        {
            time += Time.deltaTime;

            if (time >= interval)
            {
                // Resetting to zero discards any overshoot, so spawns drift slightly later than
                // exact multiples of interval.
                time = 0;
                GameObject hiyoko = Instantiate(obj);
                hiyoko.transform.localPosition = new Vector3(UnityEngine.Random.Range(-3.0f, 3.0f), UnityEngine.Random.Range(1.0f, 5.0f), UnityEngine.Random.Range(17.0f, 20.0f));
                Score.score++;
            }

        }
    }
}

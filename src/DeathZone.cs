using System;
using UnityEngine;

[Serializable]
public class DeathZone : MonoBehaviour
{
    [NonSerialized]
    public static bool dead;

    // Use this for initialization
    public void Start()
    {
        dead = false;
    }

    // Update is called once per frame
    public void Update()
    {

    }

    /// <summary>
    /// Only objects tagged Hiyoko end the game; one flag stops spawning, the other shows the UI.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Hiyoko")
        {
            UiController.gameOver = true;
            dead = true;
        }
    }
}

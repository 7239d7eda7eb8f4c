/*
 * Shows the shared static score, which other scripts increment and reset, in this object's Text
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    [NonSerialized]
    public static int score;
    private UnityEngine.UI.Text text;
    // Use this for initialization
    public void Start()
    {
        text = GetComponent<UnityEngine.UI.Text>();
    }

    public void Update()
    {
        text.text = "Score :" + score.ToString();
    }
}

/*
 * Hides the game-over text and button at start, then shows them once the static gameOver flag, set
 * by the death zone, becomes true.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class UiController : MonoBehaviour
{
    public UnityEngine.UI.Text text;
    [NonSerialized]
    public static bool gameOver;
    public GameObject button;
    public void Start()
    {
        text.enabled = false;
        button.SetActive(false);
    }

    public void Update()
    {
        if (gameOver)
        {
            text.enabled = true;
            button.SetActive(true);
        }
    }
}

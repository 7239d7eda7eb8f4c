/*
 * Clears the game-over flag and score, and loads the named scene.
 */
using System;
using UnityEngine;

[Serializable]
public class SceneLoader : MonoBehaviour
{
    public string sceneName;
    public void LoadGame()
    {
        UiController.gameOver = false;
        Application.LoadLevel(sceneName);
        Score.score = 0;
    }
}

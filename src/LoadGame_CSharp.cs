/*
 * Clears the shared game-over flag and score, then loads the scene named sceneName.
 */
using UnityEngine;

public class LoadGame_CSharp : MonoBehaviour
{
    public string sceneName;

    public void LoadGame()
    {
        UiController_CSharp.gameOver = false;
        Application.LoadLevel(sceneName);
        Score_CSharp.score = 0;


    }
}

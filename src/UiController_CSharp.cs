using UnityEngine;
using UnityEngine.UI;

public class UiController_CSharp : MonoBehaviour
{
    public Text text;
    public static bool gameOver;
    public GameObject button;

    // Use this for initialization
    void Start()
    {
        // Hidden at scene start, including after the restart reloads the scene.
        text.enabled = false;
        button.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // Once shown, nothing here hides them again.
        if (gameOver) {
            text.enabled = true;
            button.SetActive(true);

        }

        
    }
}

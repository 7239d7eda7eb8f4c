using UnityEngine;
using UnityEngine.UI;

public class Score_CSharp : MonoBehaviour
{
    public static int score = 0;
    Text text;
    // Use this for initialization
    void Start()
    {
        text = GetComponent<Text>();
       
    }
	
	// Update is called once per frame
	void Update()
    {
        // Rebuilt every frame, because other scripts change the static score directly.
        text.text = "Score :" + score.ToString();
	}

   
}

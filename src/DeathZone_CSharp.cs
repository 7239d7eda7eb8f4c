using UnityEngine;

public class DeathZone_CSharp : MonoBehaviour
{
    /// <summary>
    /// Static so the spawner can check it without holding a reference to this zone.
    /// </summary>
    public static bool dead;

	// Use this for initialization
	void Start()
    {
        // Cleared on scene start, since static fields keep their values across scene loads.
        dead = false;
	}
	
	// Update is called once per frame
	void Update()
    {
		
	}

    //衝突しているオブジェクトをチェックするメソッド
    private void OnTriggerEnter(Collider col)
    {

        // Only objects tagged as chicks end the game.
        if (col.gameObject.tag == "Hiyoko") {
            UiController_CSharp.gameOver = true;
            dead = true;
        }

                           

    }

}

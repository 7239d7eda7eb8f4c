/*
 * Moves the object opposite to the first touch's movement, scaling each frame's pixel delta down
 * by 100.
 */
using UnityEngine;

public class TouchSwipe_CSharp : MonoBehaviour
{

	// Update is called once per frame
	void Update()
    {
        if (Input.touchCount == 0)
        {
            return;
        }

        // For example, a 50-pixel swipe to the right moves it 0.5 units to the left.
        Vector2 diff = Input.GetTouch(0).deltaPosition / 100;
        Vector3 pos = transform.localPosition;

        pos.x -= diff.x;
        pos.y -= diff.y;

        transform.localPosition = pos;
	}
}

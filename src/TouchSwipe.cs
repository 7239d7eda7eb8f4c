/*
 * Drags this object opposite to the first touch's movement, scaled by 1/100; a 50-pixel rightward
 * swipe moves it 0.5 units along negative local x.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchSwipe : MonoBehaviour
{
    public void Update()
    {
        if (Input.touchCount == 0)
        {
            return;
        }
    	Vector2 diff = Input.GetTouch(0).deltaPosition/100;
        Vector3 posi = transform.localPosition;
    	
        posi.x = posi.x-diff.x;
        posi.y = posi.y-diff.y;

        transform.localPosition = posi;

    }
}

/*
 * Press feedback: scale drops by amount while pressed and returns to the Start scale on release;
 * for example, scale 1 with amount 0.1 gives 0.9.
 */
using UnityEngine;

public class btnEffectScaleDown : MonoBehaviour
{
    Vector3 sizeOnDown;
    Vector3 pos;
    public Vector3 amount;
    void Start()
    {
        sizeOnDown = transform.localScale - amount;
        pos = this.transform.localScale;
    }

    void OnMouseDown()
    {
        print("OnMouseDown");
        transform.localScale = sizeOnDown;
    }
    void OnMouseUp()
    {
        print("OnMouseUp");
        transform.localScale = pos;
    }
}

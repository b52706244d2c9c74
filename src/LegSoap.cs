/*
 * A draggable item that follows the pointer while held and eases back to where it started once
 * released. What it does on contact depends on its name. An object named "mask" shows the sprite
 * of any collider named "Mask" it touches. Any other object switches on every child of a collider
 * named "dust". Each dust contact also checks the shared bubbleSoapGrow.count, and at 12 or more
 * the item is locked into returning home.
 */
using UnityEngine;

public class LegSoap : MonoBehaviour
{

	public GameObject Bubble;
    private bool isDusty;
    private Vector3 defPos;
    public GameObject faceIndicatorHand;
    private bool isMouseUp;


    void Start ()
	{

        // Captured once as the home point that Update eases back to.
        defPos = this.transform.position;
        // The bubble count is shared and outlives a scene, so a reloaded level starts from zero.
        bubbleSoapGrow.count = 0;

    }
    void OnTriggerEnter(Collider col)
    {

        if (this.gameObject.name == "mask")
        {
            if (col.name == "Mask")
            {
                 col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            }

        }

        else if (col.name == "dust")
        {
                for (int i = 0; i < col.gameObject.transform.childCount; i++)
                {
                    col.gameObject.transform.GetChild(i).gameObject.SetActive(true);
                }

                // Setting isMouseUp here stops OnMouseDrag from moving the item and makes Update
                // pull it home, even while the pointer is still held; only a new OnMouseDown
                // clears it.
                if (bubbleSoapGrow.count >= 12)
                {
                    print("Face mask Completed ");
                    this.isMouseUp = true;
                    print("isMouseUp " + isMouseUp);
                }
            }
        }

    void OnTriggerExit(Collider col)
    {
        if (col.name == "dust")
        {
            isDusty = false;
        }

    }

	void OnMouseDrag()
	{

        // Dragging is ignored after release or after the count threshold locked the item.
        if (!isMouseUp)
        {
            // The world point is narrowed to a Vector2, so the assigned position has z of 0.
            Vector2 c = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            this.transform.position = c;
        }

    }

	void OnMouseUp()
	{

        isMouseUp = true;

		}

	void OnMouseDown()
	{
        isMouseUp = false;
        print("down ");

    }
    // Update is called once per frame
    void Update()
	{


        if (isMouseUp)
        {

            // Moves 10% of the remaining distance each frame, so it approaches defPos without
            // landing exactly: 1 unit away becomes 0.9, then 0.81.
            this.transform.position = Vector3.Lerp(this.transform.position, defPos, 0.1f);
        }

    }
}

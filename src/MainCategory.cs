/*
 * A category tab that, when clicked, shows its own sub-category panel among the sibling panels
 * under a shared parent, and hides the others. It also makes the shown panel the parent
 * ScrollRect's content. Tabs named "4" to "7" set the animator's zoomIn flag, and all other tabs
 * clear it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainCategory : MonoBehaviour {

    public GameObject subCategory;
    string childName;
    public Animator anim;

    // Use this for initialization
    void Start () {

        // The panel's name is cached so the loop can recognise it among its siblings.
        childName = subCategory.name;

	}

    public void clickOnMainCategory()
    {
        print("subCategory.transform.parent name " + subCategory.transform.parent);
        print(" content " + subCategory.transform.parent.GetComponent<ScrollRect>().content);
        print("name >> " + this.name);
        if(this.gameObject.name == "4" || this.gameObject.name == "5" || this.gameObject.name == "6" || this.gameObject.name == "7")
        {
            anim.SetBool("zoomIn", true);
        }else
        {
            anim.SetBool("zoomIn", false);
        }
        for (int i = 0; i < subCategory.transform.parent.childCount; i++)
        {
            if (this.childName == subCategory.transform.parent.GetChild(i).name)
            {
                subCategory.SetActive(true);
                // The parent must carry a ScrollRect; its content is pointed at the shown panel so
                // scrolling moves that panel.
                subCategory.transform.parent.GetComponent<ScrollRect>().content = subCategory.transform as RectTransform;
                print("lol ");
                
            }
            else
            {
                subCategory.transform.parent.GetChild(i).gameObject.SetActive(false);
                print("lol + lol ");
            }

            

        }


    }

}

/*
 * A wax step shared by three clickable objects, told apart by name. Clicking "waxBox" starts both
 * wax animations. Clicking "band1" or "band2" ends that band's animation and hides the parent
 * sprite of its small hair. Once both static band flags are set, Update shows the tick mark and
 * clears the flags so this happens once. After 1.5 s it pops in the Done button if the button is
 * not already showing.
 */
using UnityEngine;

public class waxHairRemover : MonoBehaviour {

	public Animator WaxAnimator;
	public Animator WaxAnimator2;
	public GameObject smallWaxHair;
    public GameObject smallWaxHair2;
    public GameObject tickMark;
   public GameObject DoneBtn;

    /// <summary>
    /// Static so that each band's instance can see the other band's pull.
    /// </summary>
    static  bool band1;
    static bool band2;
    public GameObject arrowHelp;

    // The flags outlive a scene, so each load of the level starts with neither band pulled.
    void Awake()
    {
        band1 = false;
        band2 = false;
    }

	void OnMouseDown()
	{
		if (this.gameObject.name == "waxBox")
		{
			WaxAnimator.SetBool ("isApply",true);
			WaxAnimator2.SetBool ("isApply", true);
		}
		else if (this.gameObject.name == "band1") {
            band1 = true;
			 WaxAnimator.SetBool ("isApply",false);
			smallWaxHair.transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
              } else if (this.gameObject.name == "band2") {
            band2 = true;
			WaxAnimator2.SetBool ("isApply",false);
			smallWaxHair2.transform.parent.GetComponent<SpriteRenderer> ().enabled = false;
              }
              // Any click on these objects hides the help arrow.
              this.arrowHelp.SetActive(false);

		}

	void Update ()
        {
        if (band1 && band2)
        {
            tickMark.SetActive(true);
            // Clearing both flags stops this branch from rerunning every frame and queueing more
            // Invokes.
            band1 = false;
            band2 = false;
            Invoke("EnableDoneBtn",1.5f);
        }
	}

    void EnableDoneBtn()
    {
        // Skips the pop-in when the button is already active.
        if(!DoneBtn.activeInHierarchy)
        {
        DoneBtn.SetActive(true);
        iTween.ScaleFrom (DoneBtn, iTween.Hash ("x", 0, "y", 0));
        }
    }
}

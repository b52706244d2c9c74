/*
 * Runs a dressup screen with seven categories (dress, hair, crown, earrings, lips, eyelash,
 * necklace), each with eight item thumbnails. DownActions switches the category and swaps the
 * thumbnail sprites. SideActions either puts the chosen item's sprite on the character or, if the
 * item's lock overlay is showing, shows an ad. UnLockElement unlocks the last tapped item after a
 * rewarded video. Lock state lives in PlayerPrefs keys "Lock"+category+item, seeded once on first
 * run, and the done button appears after every category has been opened and an item has been
 * applied.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class DressupLevel : MonoBehaviour
{
  public GameObject donebtn;
	/// <summary>
	/// Flags for which categories have been opened, indexed by category number minus one; the first
	/// starts at 1 because no starts at dress.
	/// </summary>
	public int[] allclicked = new int[] { 1, 0, 0, 0, 0, 0,0 };
	public int no = 1;
	public GameObject [] mainobjs;
	public GameObject [] allobjs;
	public Sprite[] dress;
	public Sprite[] hair;
	public Sprite[] crown;
	public Sprite[] necklace;
	public Sprite[] eyelash;
	public Sprite[] earrings;
	public Sprite[] lips;
	
	public Sprite[] mdress;
	public Sprite[] mhair;
	public Sprite[] mcrown;
	public Sprite[] mnecklace;
	public Sprite[] meyelash;
	public Sprite[] mearrings;
	public Sprite[] mlips;
	
	public Animator anim;
	

	public GameObject tt;
	public GameObject holder;


	public GameObject tt1;
	public static DressupLevel instance;
	int[,] allindex;

	/// <summary>
	/// Sets the static instance in Awake so other scripts, such as the video reward callback, can
	/// reach this screen.
	/// </summary>
	void Awake(){
		instance = this;
	}
	void Start ()
	{
		LoopSoundManager.Instance.Playclip(SoundManager.Instance.Clips[1]);

		allindex = new int[7,8];
		anim = GetComponent<Animator>();
		no = 1;
		// Lock overlays and panel positions are refreshed one second after the scene starts.
		Invoke ("Check", 1f);

		// The ttttt flag makes this seeding run only once: items 0 to 4 in each category start
		// unlocked and items 5 to 7 locked, so for example Lock03=1 and Lock05=0.
		if (PlayerPrefs.GetInt("ttttt")<=0) {
			PlayerPrefs.SetInt("ttttt",1);
			for (int i = 0; i < 7; i++) {

				for (int j = 0; j < 8; j++) {

					if (j<5) {
						allindex[i,j] = 1;
						PlayerPrefs.SetInt("Lock"+i+j,1);
					}
					else{
						allindex [i, j] = 0;
						print("i"+i+"j"+j);

						PlayerPrefs.SetInt("Lock"+i+j,0);
					}
					
				}
			}

		}
		GirlGameConfigs.mee.showRotationAds(LevelSelection.level, AdsPageType.ingame, false);

	}

	void Check()
	{
		tt1.SetActive (true);

		tt.gameObject.transform.localPosition = new Vector3(tt.gameObject.transform.localPosition.x,505f,tt.gameObject.transform.localPosition.z);
		holder.transform.localPosition =Vector3.zero;
		CheckLocks ();
	}
	void Update()
	{
        
	
		// Clamps the local y of panel tt between 505 and 1106 on every frame, so it cannot be
		// dragged past either end.
		if (tt.gameObject.transform.localPosition.y <= 505f)
		{
			tt.gameObject.transform.localPosition=new Vector3(tt.gameObject.transform.localPosition.x,505f,tt.gameObject.transform.localPosition.z);
		}
		if (tt.gameObject.transform.localPosition.y >= 1106f)
		{
			tt.gameObject.transform.localPosition = new Vector3(tt.gameObject.transform.localPosition.x,1106f,tt.gameObject.transform.localPosition.z);
		}
	
	}
	public  void DownActions(int num  )
		{
		print (no);
		print(num);
		no = num;
		// num must be 1 to 7; it becomes the current category no and indexes allclicked as num -
		// 1.
		allclicked [num - 1] = 1;

		for (int i = 0; i < allobjs.Length; i++) {
			
			// Categories 1 to 3 clear the Animator's zoomIn flag, and 4 to 7 set it.
			if (num == 1) {
				anim.SetBool ("zoomIn", false);
				allobjs[i].GetComponent<Image> ().sprite = dress [i];

			} 
			if (num == 2) {
				anim.SetBool ("zoomIn", false);
				allobjs[i].GetComponent<Image> ().sprite = hair [i];
			
			} if (num == 3) {
				anim.SetBool ("zoomIn", false);
				allobjs[i].GetComponent<Image> ().sprite = crown[i];

			} if (num == 4) {
				anim.SetBool ("zoomIn", true);
				allobjs[i].GetComponent<Image> ().sprite = earrings[i];

			} if (num == 5) {
				anim.SetBool ("zoomIn", true);
				allobjs[i].GetComponent<Image> ().sprite = lips[i];

			} if (num == 6) {
				anim.SetBool ("zoomIn", true);
				allobjs[i].GetComponent<Image> ().sprite = eyelash[i];

			} if (num == 7) {
				anim.SetBool ("zoomIn", true);
				allobjs[i].GetComponent<Image> ().sprite = necklace[i];

			}

			// These steps sit inside the loop, so they run once per thumbnail; the done button
			// stays hidden until CheckAllClicks shows it again.
			donebtn.SetActive(false);
			tt.gameObject.transform.localPosition = new Vector3(tt.gameObject.transform.localPosition.x,505f,tt.gameObject.transform.localPosition.z);

			CheckLocks ();
		}

		}
	int dist;
	/// <summary>
	/// Moves the holder strip 210 units per tap, clamped to the range -1050 to 0; for example, from
	/// -840 a Left tap goes to -1050 and then stays there.
	/// </summary>
	public void Left()
	{
		dist-=210;
		if (dist <= -1050) {
			dist = -1050;
		}
		iTween.MoveTo(holder,iTween.Hash("x",dist,"time",0.5f,"islocal",true));
	}
	public void Right(){
		dist+=210;
		if (dist >= 0) {
			dist = 0;
		}
		iTween.MoveTo(holder,iTween.Hash("x",dist,"time",0.5f,"islocal",true));
	}
	public int ss;
		public void SideActions(int n1)
		{
		// The tapped button comes from the EventSystem; its first child is the lock overlay that
		// CheckLocks toggles.
		GameObject currentSelected = EventSystem.current.currentSelectedGameObject;

		
		ss = n1;
		print  (n1);

		if (!currentSelected.transform.GetChild(0).transform.gameObject.activeInHierarchy)
		{
        
			if (no == 1) {

			mainobjs [0].GetComponent<SpriteRenderer> ().sprite = mdress [n1];

			}
			if (no == 2) {

			mainobjs [1].GetComponent<SpriteRenderer> ().sprite = mhair [n1];

			}
			if (no == 3) {
			
			mainobjs [2].GetComponent<SpriteRenderer> ().sprite = mcrown [n1];
			}
			if (no == 4) {
			
			// Earrings set the sprite on both child renderers of mainobjs[3].
			mainobjs [3].transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = mearrings [n1];
			mainobjs [3].transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite = mearrings [n1];
			}
			if (no == 5) {
			
			mainobjs [4].GetComponent<SpriteRenderer> ().sprite = mlips [n1];
			}
			if (no == 6) {
			
			mainobjs [5].GetComponent<SpriteRenderer> ().sprite = meyelash [n1];
			}
			if (no == 7) {
			
			mainobjs [6].GetComponent<SpriteRenderer> ().sprite = mnecklace [n1];

			}
			CheckAllClicks ();

		}
		else
		{
			// A locked item shows an ad instead; ss already holds its index, so UnLockElement can
			// unlock it after the reward.
			GirlGameConfigs.mee.ShowAd (string.Empty);
			}
		}
	void CheckLocks()
	{

		// Always checks eight items, so allobjs needs at least eight entries; each overlay is
		// hidden when its pref is 1.
		for (int i = 0; i < 8; i++) {
			
			if (PlayerPrefs.GetInt("Lock"+(no-1)+i)==1) {
				
				allobjs [i].transform.GetChild (0).transform.gameObject.SetActive(false);
				print ("its unlocked");
			} else {
				allobjs [i].transform.GetChild (0).transform.gameObject.SetActive(true);
				print ("turn lock button");
			}
		}
	}
	void CheckAllClicks()
	{
		int j = 0;
		// Returns at the first unopened category, so j reaches 7 only when all seven flags are 1.
		for (int i = 0; i < 7; i++) {
			print (i);
			if (allclicked [i] == 0) {
				return;
			}
			else  if (allclicked [i] == 1) {
			    j = j + 1;
				if (j >= 7) {
                 donebtn.SetActive(true);
					print ("all clicked");
				}
			} 
		}
	}
	public void UnLockElement()
	{
		
		// The key joins category no - 1 with the last tapped index ss; for example, no 4 and ss 6
		// write Lock36, and CheckLocks then hides that overlay.
		PlayerPrefs.SetInt ("Lock" + (no - 1)+ss, 1);
		CheckLocks ();
		print ("ss"+ss+"n1"+no);
	}
}

/*
 * Runs a drag-and-drop dress-up screen. Choosing a category with ShowPanel3Parts fills the prop
 * grid with that category's sprites, and dragging a prop close enough to the matching model part
 * swaps in its sprite. Once every model part has been dressed, the done button appears. In the
 * Girl and Girl1 modes two props per category are locked behind a rewarded video: their state is a
 * string of '0'/'1' characters kept in PlayerPrefs under GirlFit or GirlFit2, which
 * checkRewardItems reads and onVideoComplete1 rewrites. OnEnable attaches the reward-video
 * handlers of CG_MediationHandler and OnDisable detaches them, and this pair is called again after
 * a failed load or a reward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using System;
using DG.Tweening;

public class DressupManager1 : MonoBehaviour {

	public static DressupManager1 instance;
	public Camera myCamera;
	public GameObject model;
	public GameObject panel2;

	public GameObject panel3;
	public GameObject p3BtnUp;
	public GameObject p3BtnDown;

	public GameObject panel2G1, panel2G2;
	public GameObject panel3G1, panel3G2;
	public GameObject doneBtn, nextBtn;
	public GameObject houseAds;
	public GameObject reward1, reward2;
	public GameObject Ad0;
	public GameObject Ad1;
	public GameObject curRewardBtn;
	public ParticleSystem partcle;
	public ParticleSystem flower1;
	public ParticleSystem flower2;
	public ParticleSystem rewardPart;
	public int hitValue;
	public int curRewardId;
	public string levelMode; 

	public GameObject[] modelParts;
	public GameObject[] modelParts2;
	public GameObject[] modelParts3;
	public GameObject[] makeParts; 
	public Sprite[] panel3PropsSpr;
	public Sprite[] modelPropsSpr;

	/// <summary>
	/// Two entries per category: entries 2n and 2n+1 are the prop slot indices locked in category
	/// n, so category 1 locks slots 1 and 5. Its length also sizes levelsComplete.
	/// </summary>
	public int[] makeReward = { 2,7,1,5,1,7,3,6,3,4,2,6 	};


	public AudioSource Rev;
	public AudioSource endSnd;
	/// <summary>
	/// One '0' or '1' string per makeReward entry, copied from the saved GirlFit or GirlFit2
	/// string; '0' means that prop is still behind a reward video.
	/// </summary>
	public string[] levelsComplete;
	public Text disp;
	// Private Variables
	int noOfLevelCompleted;
	/// <summary>
	/// Index into modelParts of the part being dressed; ShowPanel3Parts sets it to the category
	/// number, so categories and model parts share indices.
	/// </summary>
	int curModelPartID;
    int curN;
	Vector3 startPos;
	/// <summary>
	/// One flag per model part, set when a prop is dropped on it; LevelDone runs once all are set.
	/// </summary>
	bool[] isLevelsCompleted;
	public Image[] panel3PropsImg;
	      /// <summary>
	      /// Requests a rewarded video and attaches four handlers; OnDisable removes the same four.
	      /// </summary>
	      void	OnEnable(){

		print ("Enabled   DressupManager1");
		 CG_MediationHandler.Instance.RequestRewardBasedVideo( );
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded +=onVideoComplete1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad += adFecthFailed1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed += adInComplete1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded +=videoAvailable1;
	}
	void OnDisable(){

		print ("Disabled");
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded -= onVideoComplete1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad -= adFecthFailed1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed -= adInComplete1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded -= videoAvailable1;
	}
	   void	videoAvailable1(object n, EventArgs tag){	
		
	}
	void Start () {
		OnEnable ();
		// In the Girl modes, makeup sprites stored on tempVar replace the images of makeParts, and
		// null entries keep the existing sprite.
		if (levelMode == "Girl") {
			levelsComplete = new string[makeReward.Length];
			for (int i = 0; i < makeParts.Length; i++) {
				if(tempVar.makeup [i]!=null)
					makeParts [i].GetComponent<Image> ().sprite = tempVar.makeup [i] ;
			}
		}
		if (levelMode == "Girl1") {
			levelsComplete = new string[makeReward.Length];
			for (int i = 0; i < makeParts.Length; i++) {
				if(tempVar.makeup1 [i]!=null)
				{
					makeParts [i].GetComponent<Image> ().sprite = tempVar.makeup1 [i];
					print ("rayoooooooooooooooooooooooooooooo---"+tempVar.makeup1 [i]);
				}
			}
		} 
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded -= onVideoComplete1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad -= adFecthFailed1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed -= adInComplete1;
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded -= videoAvailable1;
		print (panel2.GetComponent<RectTransform> ().sizeDelta);
		isLevelsCompleted = new bool[modelParts.Length];
		print ("Before");
		// Builds one flat list of prop slots: the children of panel3G1 first, then those of
		// panel3G2. With 5 children in panel3G1, slot 6 is child 1 of panel3G2.
		panel3PropsImg = new Image[panel3G1.transform.childCount + panel3G2.transform.childCount];
		print ("After");	
		for (int i = 0; i < panel3PropsImg.Length; i++) {
			if (i < panel3G1.transform.childCount) {
				panel3PropsImg [i] = panel3G1.transform.GetChild (i).GetComponent<Image> ();
			} else {
				panel3PropsImg [i] = panel3G2.transform.GetChild (i-panel3G1.transform.childCount).GetComponent<Image> ();
			}
		}
		// Any empty entry in panel3PropsSpr falls back to the model sprite at the same index; the
		// loop runs over modelPropsSpr, so panel3PropsSpr needs at least that many entries.
		for (int i = 0; i < modelPropsSpr.Length; i++) {
			if (panel3PropsSpr [i] == null) {
				panel3PropsSpr [i] = modelPropsSpr [i];
			}
		}
	}

	/// <summary>
	/// Refreshes which prop slots are locked for category curN. When GAME_UNLOCK is saved, it
	/// returns and leaves the slots untouched. Otherwise it first makes every slot clickable and
	/// copies the saved string into levelsComplete. For each of the category's two reward entries
	/// still at '0', it shows the reward button over its slot, offset 45 right and 30 down, and
	/// blocks that slot.
	/// </summary>
	void	checkRewardItems(int g){
		if (PlayerPrefs.GetInt ("GAME_UNLOCK", 0) == 1) {
			return;
		}
		for (int i = 0; i < panel3PropsImg.Length; i++) {
			panel3PropsImg [i].GetComponent<CanvasGroup> ().interactable = true;
			panel3PropsImg [i].GetComponent<CanvasGroup> ().blocksRaycasts = true;
		}
		// For category 3, val is 6, so the locked slots are makeReward[6] and makeReward[7], which
		// are 3 and 6.
		int val = curN * 2;
		if (levelMode == "Girl" ||  levelMode == "Girl1") {
			string gFits = PlayerPrefs.GetString ("GirlFit");
			if(levelMode == "Girl1"){
				gFits = PlayerPrefs.GetString ("GirlFit2");
			}
			print (gFits);
			for (int i = 0; i < levelsComplete.Length; i++) {
				// The saved string must be at least as long as makeReward, which is 12 characters,
				// or indexing it throws here.
				levelsComplete [i] = gFits [i].ToString ();
			}
			int curReward1 = makeReward [val];
			int curReward2 = makeReward [val + 1];

			// Slot indices below 5 go under panel3G1 and the rest under panel3G2, so each reward
			// button shares its slot's group and is shown or hidden with it.
			if (curReward1 < 5) {
				reward1.transform.SetParent (panel3G1.transform);
			}else{
				reward1.transform.SetParent (panel3G2.transform);
			}
			if (curReward2 < 5) {
				reward2.transform.SetParent (panel3G1.transform);
			}else{
				reward2.transform.SetParent (panel3G2.transform);
			}
		
			
			if (levelsComplete [val] == "0") {
				reward1.SetActive (true);
				reward1.name = makeReward [val].ToString ();
				panel3PropsImg [makeReward [val]].GetComponent<CanvasGroup> ().interactable = false;
				panel3PropsImg [makeReward [val]].GetComponent<CanvasGroup> ().blocksRaycasts = false;
				reward1.transform.position = panel3PropsImg [makeReward [val]].transform.position;
				reward1.GetComponent<RectTransform> ().anchoredPosition = new Vector2(reward1.GetComponent<RectTransform> ().anchoredPosition.x + 45,reward1.GetComponent<RectTransform> ().anchoredPosition.y - 30);
			} else {
				reward1.SetActive (false);
			
				panel3PropsImg [makeReward [val]].GetComponent<CanvasGroup> ().interactable = true;
				panel3PropsImg [makeReward [val]].GetComponent<CanvasGroup> ().blocksRaycasts = true;
			}
			if (levelsComplete [val+1] == "0") {
				reward2.SetActive (true);
				reward2.name = makeReward [val + 1].ToString ();
				reward2.transform.position = panel3PropsImg [makeReward [val + 1]].transform.position;
				reward2.GetComponent<RectTransform> ().anchoredPosition = new Vector2(reward2.GetComponent<RectTransform> ().anchoredPosition.x + 45,reward2.GetComponent<RectTransform> ().anchoredPosition.y - 30);
				panel3PropsImg [makeReward [val + 1]].GetComponent<CanvasGroup> ().interactable = false;
				panel3PropsImg [makeReward [val + 1]].GetComponent<CanvasGroup> ().blocksRaycasts = false;
			} else {
				reward2.SetActive (false);
				panel3PropsImg [makeReward [val + 1]].GetComponent<CanvasGroup> ().interactable = true;
				panel3PropsImg [makeReward [val + 1]].GetComponent<CanvasGroup> ().blocksRaycasts = true;
			}			
		}
	}

    /// <summary>
    /// Opens Ad0 when a video is loaded and Ad1 otherwise, and remembers the clicked reward button.
    /// checkRewardItems names that button after its slot index, which becomes curRewardId.
    /// </summary>
    public void rewardAdClick(GameObject rew){
		if(CG_MediationHandler.Instance.rewardBasedVideo.IsLoaded()){
			Ad0.SetActive (true);		
		}else{
			Ad1.SetActive (true);
		}
        curRewardId = int.Parse(rew.name);
        curRewardBtn = rew;
		disp.text = "Ad Status: Started";
    }
	/// <summary>
	/// Hides the prompt and plays the video; the reward then arrives in onVideoComplete1.
	/// </summary>
	public void	AdcloseandPlay(){		
		Ad0.SetActive (false);
		CG_MediationHandler.Instance.ShowRewardBasedVideo();
	}

/// <summary>
/// Re-attaches the handlers through OnDisable then OnEnable, which also requests a new video.
/// </summary>
private void adFecthFailed1(object n, EventArgs tag){	
		OnDisable ();
		OnEnable ();
	}
	private void adInComplete1(object n, EventArgs tag){
		
	}
     /// <summary>
     /// Unlocks slot curRewardId and hides its reward button. In the Girl modes it marks as '1'
     /// each of the current category's two entries naming that slot, then saves levelsComplete as
     /// one string: to GirlFit2 in Girl1 mode, to GirlFit otherwise. For example, rewarding slot 7
     /// in category 0 turns entry 1 to '1'.
     /// </summary>
     void onVideoComplete1(object n, EventArgs tag) {        
		
		// here video compl reward
        panel3PropsImg[curRewardId].GetComponent<CanvasGroup>().interactable = true;
        panel3PropsImg[curRewardId].GetComponent<CanvasGroup>().blocksRaycasts = true;
        rewardPart.transform.position = panel3PropsImg[curRewardId].transform.position;
        curRewardBtn.SetActive(false);
        int val = curN * 2;
        if (levelMode == "Girl" || levelMode == "Girl1") {
            for (int i = val; i <= val+1; i++) {
				print (i);
                if (curRewardId == makeReward [i]) {
                    levelsComplete[i] = "1";
                }
            }
            string temp = string.Empty;
			for (int i = 0; i < levelsComplete.Length; i++) {
                temp += levelsComplete[i];
            }
            if (levelMode == "Girl1") {
                PlayerPrefs.SetString("GirlFit2", temp);
            } else {
                PlayerPrefs.SetString("GirlFit", temp);
            }
            OnDisable();
            OnEnable();
            rewardPart.Play();
        }
    }

	/// <summary>
	/// Opens the prop panel for category n with the first group shown. Each category owns a block
	/// of panel3PropsImg.Length sprites starting at n times that length, so with 10 slots category
	/// 2 uses sprites 20 to 29. Each slot is renamed to its absolute sprite index, which EndDrag
	/// parses.
	/// </summary>
	public	void	ShowPanel3Parts(int n){
        curN = n;
        checkRewardItems(0);
        panel3G1.SetActive(true);
        panel3G2.SetActive(false);
		p3BtnUp.SetActive (false);
		p3BtnDown.SetActive (true);
		panel3.SetActive(true);
		panel3.GetComponent<Animator>().Play ("panel in");
		int m = n * panel3PropsImg.Length;
		for (int i = 0; i < panel3PropsImg.Length; i++) {
			panel3PropsImg [i].sprite = panel3PropsSpr [m + i];
			panel3PropsImg [i].name = (m + i).ToString ();
		}
		curModelPartID = n;
    }
	/// <summary>
	/// Values other than 0 and 1 leave both groups as they are.
	/// </summary>
	public	void	ShowPanel2Group(int n){
        if (n == 0) {			
            panel2G1.SetActive(true);
            panel2G2.SetActive(false);
        } else if(n == 1){			
            panel2G1.SetActive(false);
            panel2G2.SetActive(true);
        }
    }
    /// <summary>
    /// Switches between the two halves of the prop grid, hiding the reward buttons and re-checking
    /// them so only those still locked reappear.
    /// </summary>
    public void ShowPanel3Group(int n) {
        if (n == 0) {
            panel3G1.SetActive(true);
            panel3G2.SetActive(false);
            p3BtnUp.SetActive(false);
            p3BtnDown.SetActive(true);
            reward1.SetActive(false);
            reward2.SetActive(false);

            checkRewardItems(0);
        } else {
            reward1.SetActive(false);
            reward2.SetActive(false);
            checkRewardItems(1);
            panel3G2.SetActive(true);
            panel3G1.SetActive(false);
            p3BtnDown.SetActive(false);
            p3BtnUp.SetActive(true);
        }
    }
	/// <summary>
	/// Plays the end sound and flower effects, shows the next button and slides the prop panel out;
	/// panel2 is hidden only in the Girl modes.
	/// </summary>
	public	void	LevelFinished(){
        houseAds.SetActive(true);
        doneBtn.SetActive(false);
        endSnd.Play();
        flower1.Play();
        flower2.Play();
        nextBtn.SetActive(true);
        if (levelMode == "Girl" || levelMode == "Girl1") {
            panel2.SetActive(false);
        }
        panel3.GetComponent<Animator>().Play("panel out");
        
    }
	/// <summary>
	/// Stores the prop's start position so EndDrag can return it there.
	/// </summary>
	public	void	BeginDrag(GameObject obj){		
		startPos = obj.transform.position;
	}
	/// <summary>
	/// Moves the prop under the pointer at depth 100 from the camera.
	/// </summary>
	public	void	OnDrag(GameObject obj){
		obj.transform.position = myCamera.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 100f));
	}
	/// <summary>
	/// A prop dropped within hitValue world units of the current model part gives that part its
	/// sprite, plays effects and marks the part dressed. The dressed count is recounted from
	/// scratch, and LevelDone runs when every part is marked. The prop always snaps back to
	/// startPos.
	/// </summary>
	public	void	EndDrag(GameObject obj){		
		int i = int.Parse (obj.name);
		float dist = Vector3.Distance (modelParts [curModelPartID].transform.position, obj.transform.position);
		print (dist);
		if (dist < hitValue) {
			modelParts [curModelPartID].GetComponent<Image> ().sprite = modelPropsSpr [i];
			modelParts [curModelPartID].SetActive (true);
			Rev.Play ();
			// Toggling the particle object off and on restarts it before Play.
			partcle.gameObject.SetActive (false);
			partcle.gameObject.SetActive (true);
			if (levelMode != "Girl" && levelMode != "Girl1") {
				partcle.GetComponent<Animator> ().Play ("sparkanim");
				partcle.Play ();
			} else {
				partcle.Play ();
			}
			noOfLevelCompleted = 0;
			isLevelsCompleted [curModelPartID] = true;
			for (int j = 0; j < isLevelsCompleted.Length; j++) {
				if (isLevelsCompleted [j]) {
					noOfLevelCompleted++;
				}
			}
			if (noOfLevelCompleted >= isLevelsCompleted.Length) {
				LevelDone ();
			}
		}
		obj.transform.position = startPos;
	}
	public	void	TextShow()
		{
		disp.text = " Newwwwwwwwwwwwwwwwwwwwwwwwwwwwwwww";
		}
	void	LevelDone(){
		print ("Level Done");
        doneBtn.SetActive(true);
    }
}

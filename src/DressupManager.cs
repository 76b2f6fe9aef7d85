/*
 * Runs a drag-and-drop dress-up scene. Start indexes the prop images of two panel groups, and
 * ShowPanel3Parts fills them with the sprites for one model part. EndDrag puts a dropped prop's
 * sprite on that part when it lands within hitValue of it. In the makeup modes, checkRewardItems
 * reads the saved "MakeFit" string of "0"/"1" flags and covers locked props with reward markers. A
 * tapped marker leads through rewardAdClick and AdcloseandPlay to a rewarded video, after which
 * onVideoComplete2 or DummyonVideoComplete2 unlocks the prop and saves the flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

public class DressupManager : MonoBehaviour
{
    public static DressupManager instance;
    public Camera myCamera;

    public GameObject model;
    public GameObject panel2, panel3, p3BtnUp, p3BtnDown, panel2G1, panel2G2, panel3G1, panel3G2;
    public GameObject doneBtn, nextBtn, houseAds;
    public GameObject reward1, reward2, Ad0, Ad1, curRewardBtn;
    public ParticleSystem partcle, flower1, flower2, rewardPart;
    /// <summary>
    /// hitValue is the largest world-space distance between a dropped prop and the current model
    /// part that still counts as a hit; curRewardId is the prop index parsed from the tapped
    /// marker's name.
    /// </summary>
    public int hitValue, curRewardId;
    public string levelMode;
    /// <summary>
    /// Two entries per model part: for part curN the locked props are makeReward[curN*2] and
    /// makeReward[curN*2+1], each an index into panel3PropsImg, and values below 4 are placed in
    /// the first panel group. For example, part 1 locks props 1 and 5.
    /// </summary>
    public int[] makeReward = { 2, 7, 1, 5, 1, 7, 3, 6, 3, 4, 2, 6 };
    public GameObject[] modelParts, modelParts2, modelParts3;
    public Sprite[] panel3PropsSpr, modelPropsSpr;
    public AudioSource Rev, endSnd;

    /// <summary>
    /// Holds one "0" (locked) or "1" (unlocked) per makeReward slot, loaded from and saved to the
    /// "MakeFit" preference.
    /// </summary>
    public string[] levelsComplete;
    int noOfLevelCompleted, curModelPartID, curN;
    Vector3 startPos;

    /// <summary>
    /// Holds one flag per modelParts entry, set once that part has received a prop.
    /// </summary>
    bool[] isLevelsCompleted;

    public Text disp;


    /// <summary>
    /// Requests a rewarded video and attaches the four ad callbacks; OnDisable detaches the same
    /// four, so calling the pair in sequence leaves each attached once while requesting a fresh
    /// video.
    /// </summary>
    private void OnEnable()
    {
        print("Enabled Dressupmanager");
		CG_MediationHandler.Instance.RequestRewardBasedVideo();
	   CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded += onVideoComplete2;
    CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad += adFecthFailed2;
    CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed += adInComplete2;
    CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded += videoAvailable2;
    }

    void OnDisable()
    {
        print("Disabled");
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded -= onVideoComplete2;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad -= adFecthFailed2;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed -= adInComplete2;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded -= videoAvailable2;
    }

    void videoAvailable2(object n, EventArgs tag)
    {
        disp.text = "Ad Status: Available";
    }

    void Start ()
    {
        // Makeup modes size the flag array to makeReward's length; checkRewardItems then fills it
        // from the saved string, which must have at least that many characters.
        if (levelMode == "Makeup" || levelMode == "Makeup1")
        {
            levelsComplete = new string[makeReward.Length];
        }

		// Unity calls OnEnable before Start on first activation, so these lines take off the
		// handlers it just added; after Start the ad callbacks reach this object only once
		// OnEnable runs again.
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded -= onVideoComplete2;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad -= adFecthFailed2;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed -= adInComplete2;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded -= videoAvailable2;

        print(panel2.GetComponent<RectTransform>().sizeDelta);
        isLevelsCompleted = new bool[modelParts.Length];    

        // Images are indexed with the first group's children first, then the second group's: with
        // 4 children in panel3G1, index 5 maps to child 1 of panel3G2.
        panel3PropsImg = new Image[panel3G1.transform.childCount + panel3G2.transform.childCount];
        for (int i = 0; i < panel3PropsImg.Length; i++)
        {
            if (i < panel3G1.transform.childCount)
            {
                panel3PropsImg[i] = panel3G1.transform.GetChild(i).GetComponent<Image>();
            }
            else
            {
                panel3PropsImg[i] = panel3G2.transform.GetChild(i - panel3G1.transform.childCount).GetComponent<Image>();
            }
        }


        // Any empty panel sprite slot takes the model sprite with the same index, so the panel
        // shows the art that will be applied; panel3PropsSpr needs at least as many entries as
        // modelPropsSpr.
        for (int i = 0; i < modelPropsSpr.Length; i++)
        {
            if (panel3PropsSpr[i] == null)
            {
                panel3PropsSpr[i] = modelPropsSpr[i];
            }
        }
    }

    /// <summary>
    /// When the whole game is unlocked, returns at once and leaves every prop as it was. Otherwise
    /// it re-enables all props. Then, for the two makeReward slots of part curN, it either shows a
    /// marker over a still-locked prop and blocks the prop, or hides the marker and keeps the prop
    /// usable. Only the makeup modes lock anything.
    /// </summary>
    void checkRewardItems(int g)
    {
        if (PlayerPrefs.GetInt("GAME_UNLOCK", 0) == 1)
        {
            return;
        }

        for (int i = 0; i < panel3PropsImg.Length; i++)
        {
            panel3PropsImg[i].GetComponent<CanvasGroup>().interactable = true;
            panel3PropsImg[i].GetComponent<CanvasGroup>().blocksRaycasts = true;
        }

        // Picks the slot pair for the current part: curN 3 gives slots 6 and 7, which are props 3
        // and 6.
        int n = curN * 2;

        if (levelMode == "Makeup" || levelMode == "Makeup1")
        {
            string s = PlayerPrefs.GetString("MakeFit");

            print(s);
            print(s);

            for (int i = 0; i < levelsComplete.Length; i++)
            {
                levelsComplete[i] = s[i].ToString();
            }

            int curReward1 = makeReward[n];
            int curReward2 = makeReward[n + 1];

            // Each marker moves into the group holding its prop, so it shows and hides with that
            // group.
            if (curReward1 < 4)
            {
                reward1.transform.SetParent(panel3G1.transform);
            }
            else
            {
                reward1.transform.SetParent(panel3G2.transform);
            }

            if (curReward2 < 4)
            {
                reward2.transform.SetParent(panel3G1.transform);
            }
            else
            {
                reward2.transform.SetParent(panel3G2.transform);
            }

            if (levelsComplete[n] == "0")
            {
                reward1.SetActive(true);
                // The marker's name carries the prop index, which rewardAdClick parses back into
                // curRewardId.
                reward1.name = makeReward[n].ToString();
                panel3PropsImg[makeReward[n]].GetComponent<CanvasGroup>().interactable = false;
                panel3PropsImg[makeReward[n]].GetComponent<CanvasGroup>().blocksRaycasts = false;
                reward1.transform.position = panel3PropsImg[makeReward[n]].transform.position;
                // The marker is placed on its prop, then shifted 45 units right and 30 down in
                // anchored position.
                reward1.GetComponent<RectTransform>().anchoredPosition = new Vector2(reward1.GetComponent<RectTransform>().anchoredPosition.x + 45, reward1.GetComponent<RectTransform>().anchoredPosition.y - 30);
            }
            else
            {
                reward1.SetActive(false);
                panel3PropsImg[makeReward[n]].GetComponent<CanvasGroup>().interactable = true;
                panel3PropsImg[makeReward[n]].GetComponent<CanvasGroup>().blocksRaycasts = true;
            }

            if (levelsComplete[n + 1] == "0")
            {
                reward2.SetActive(true);
                reward2.name = makeReward[n + 1].ToString();
                reward2.transform.position = panel3PropsImg[makeReward[n + 1]].transform.position;
                reward2.GetComponent<RectTransform>().anchoredPosition = new Vector2(reward2.GetComponent<RectTransform>().anchoredPosition.x + 45, reward2.GetComponent<RectTransform>().anchoredPosition.y - 30);
                panel3PropsImg[makeReward[n + 1]].GetComponent<CanvasGroup>().interactable = false;
                panel3PropsImg[makeReward[n + 1]].GetComponent<CanvasGroup>().blocksRaycasts = false;
            }
            else
            {
                reward2.SetActive(false);
                panel3PropsImg[makeReward[n + 1]].GetComponent<CanvasGroup>().interactable = true;
                panel3PropsImg[makeReward[n + 1]].GetComponent<CanvasGroup>().blocksRaycasts = true;
            }
        }
    }

    /// <summary>
    /// Records which prop and marker were tapped, then opens Ad0 if a video is loaded or Ad1
    /// otherwise.
    /// </summary>
    public void rewardAdClick(GameObject rew)
    {
        curRewardId = int.Parse(rew.name);
        curRewardBtn = rew;

        disp.text = "New Start";

        if (CG_MediationHandler.Instance.rewardBasedVideo.IsLoaded())
        {
            Ad0.SetActive(true);
        }
        else
        {
            Ad1.SetActive(true);
        }

        
    }

    /// <summary>
    /// Shows the video, and one second later DummyonVideoComplete2 runs regardless of the ad's
    /// outcome, doing the same unlock and save as onVideoComplete2.
    /// </summary>
    public void AdcloseandPlay()
    {
        Ad0.SetActive(false);
        disp.text = "AdPlay";

        CG_MediationHandler.Instance.ShowRewardBasedVideo();
        
        Invoke("DummyonVideoComplete2", 1f);
    }

    /// <summary>
    /// Detaching and reattaching also requests a new video through OnEnable.
    /// </summary>
    void adFecthFailed2(object n, EventArgs tag)
    {
        disp.text = "Ad Status: Ad Fetch Failed";

        
        OnDisable();
        OnEnable();
    }

    void adInComplete2(object n, System.EventArgs tag)
    {
        disp.text = "Ad Status: InComplete";
    }

    /// <summary>
    /// Runs on the ad's reward event. It makes the prop usable and hides the tapped marker; in the
    /// makeup modes it also flags the prop unlocked and saves the flags.
    /// </summary>
    void onVideoComplete2(object n, System.EventArgs tag)
    {
        disp.text = " Completed 0000000000";

        panel3PropsImg[curRewardId].GetComponent<CanvasGroup>().interactable = true;
        panel3PropsImg[curRewardId].GetComponent<CanvasGroup>().blocksRaycasts = true;

        rewardPart.transform.position = panel3PropsImg[curRewardId].transform.position;

        curRewardBtn.SetActive(false);

        int n2 = curN * 2;

        if (levelMode == "Makeup" || levelMode == "Makeup1")
        {
            // Checks both slots of the current part; if both hold the same prop index, both are
            // flagged.
            for (int j = n2; j <= (n2 + 1); j++)
            {
                print(j);
                if (curRewardId == makeReward[j])
                {
                    levelsComplete[j] = "1";

                }
            }

            // Rebuilds the flags in slot order, e.g. "110000000000" after slots 0 and 1 unlock, so
            // checkRewardItems reads the same layout next time.
            string s = string.Empty;

            for (int i = 0; i < levelsComplete.Length; i++)
            {
                s += levelsComplete[i];
            }
            print(s);

            PlayerPrefs.SetString("MakeFit", s);

            disp.text = "Ad Status: Completed + Rewared" + s;

           
            // Reattaches the callbacks, which also requests the next video.
            OnDisable();
            OnEnable();

            rewardPart.Play();

           
        }
    }

    /// <summary>
    /// Performs the same steps as onVideoComplete2, but is started by AdcloseandPlay's timer rather
    /// than by an ad event.
    /// </summary>
    void DummyonVideoComplete2()
    {
        disp.text = " Completed 0000000000";

        panel3PropsImg[curRewardId].GetComponent<CanvasGroup>().interactable = true;
        panel3PropsImg[curRewardId].GetComponent<CanvasGroup>().blocksRaycasts = true;

        rewardPart.transform.position = panel3PropsImg[curRewardId].transform.position;

        curRewardBtn.SetActive(false);

        int n2 = curN * 2;

        if (levelMode == "Makeup" || levelMode == "Makeup1")
        {
            for (int j = n2; j <= (n2 + 1); j++)
            {
                print(j);
                if (curRewardId == makeReward[j])
                {
                    levelsComplete[j] = "1";

                }
            }

            string s = string.Empty;

            for (int i = 0; i < levelsComplete.Length; i++)
            {
                s += levelsComplete[i];
            }
            print(s);

            PlayerPrefs.SetString("MakeFit", s);

            disp.text = "Ad Status: Completed + Rewared" + s;

            
            OnDisable();
            OnEnable();

            rewardPart.Play();


        }
    }

    public void TextShow()
    {
        disp.text = " Completed !!!!!!!!!!!!!!!!!!!!!!!!!!!";
    }

    public Image[] panel3PropsImg;
    /// <summary>
    /// Selects model part n, applies its reward locks, opens the panel on the first group and loads
    /// that part's block of sprites.
    /// </summary>
    public void ShowPanel3Parts(int n)
    {
        curN = n;
        checkRewardItems(0);

        panel3G1.SetActive(true);
        panel3G2.SetActive(false);
        p3BtnUp.SetActive(false);
        p3BtnDown.SetActive(true);

        panel3.SetActive(true);
        panel3.GetComponent<Animator>().Play("panel in");

        // Each part owns a block of panel3PropsSpr the size of the image list: with 8 images, part
        // 2 uses sprites 16 to 23. The index written into each image's name is what EndDrag parses
        // to pick from modelPropsSpr.
        int m = n * panel3PropsImg.Length;

        for (int i = 0; i < panel3PropsImg.Length; i++)
        {
            panel3PropsImg[i].sprite = panel3PropsSpr[m + i];

                panel3PropsImg[i].name = (m + i).ToString();
        }

        curModelPartID = n;

    }
    public void ShowPanel2Group(int n)
    {
        if (n == 0)
        {
            panel2G1.SetActive(true);
            panel2G2.SetActive(false);
        }
        else if (n == 1)
        {
            panel2G1.SetActive(false);
            panel2G2.SetActive(true);
        }


    }
    /// <summary>
    /// Switches between the two prop groups and their arrow buttons, hiding both markers first so
    /// checkRewardItems shows only those whose props are still locked.
    /// </summary>
    public void ShowPanel3Group(int n)
    {
        if (n == 0)
        {
            panel3G1.SetActive(true);
            panel3G2.SetActive(false);
            p3BtnUp.SetActive(false);
            p3BtnDown.SetActive(true);

            reward1.SetActive(false);
            reward2.SetActive(false);

            checkRewardItems(0);

        }
        else
        {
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
    /// Plays the end effects and sound, swaps the done button for next and slides panel3 out; the
    /// makeup modes also hide panel2.
    /// </summary>
    public void LevelFinished()
    {
        houseAds.SetActive(true);
        doneBtn.SetActive(false);
        flower1.Play();
        flower2.Play();
        endSnd.Play();

        nextBtn.SetActive(true);

       if (levelMode == "Makeup" || levelMode == "Makeup1")
        {
            panel2.SetActive(false);
        }
        panel3.GetComponent<Animator>().Play("panel out");
    }
    public void BeginDrag(GameObject obj)
    {
        startPos = obj.transform.position;
    }
    public void OnDrag(GameObject obj)
    {
        // The z of 100 is the distance from the camera at which the pointer position is turned
        // into a world point.
        obj.transform.position = myCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100.0f));
    }
    /// <summary>
    /// A drop counts when the prop is closer than hitValue to the current model part; either way,
    /// the prop returns to where BeginDrag found it.
    /// </summary>
    public void EndDrag(GameObject obj)
    {
        int n = int.Parse(obj.name);

        float dist = Vector3.Distance(modelParts[curModelPartID].transform.position, obj.transform.position);

        print(dist);
        if (dist < hitValue)
        {
            modelParts[curModelPartID].GetComponent<Image>().sprite = modelPropsSpr[n];
            modelParts[curModelPartID].SetActive(true);

            Rev.Play();

            // Turning the particle object off and on restarts its effect from the beginning.
            partcle.gameObject.SetActive(false);
            partcle.gameObject.SetActive(true);

            if (levelMode == "Makeup" || levelMode == "Makeup1")
            {
                partcle.Play();
            }
            else
            {
                partcle.GetComponent<Animator>().Play("sparkanim");
                partcle.Play();
            }



            // Recounts from zero on each hit, so repeated hits on one part add nothing. LevelDone
            // runs once every part's flag is set, and again on any later hit.
            noOfLevelCompleted = 0;
            isLevelsCompleted[curModelPartID] = true;

            for (int i = 0; i < isLevelsCompleted.Length; i++)
            {
                if (isLevelsCompleted[i])
                    noOfLevelCompleted += 1;
            }

            if (noOfLevelCompleted >= isLevelsCompleted.Length)
            {
                LevelDone();
            }
        }

        obj.transform.position = startPos;
    }
    /// <summary>
    /// Writes 1 into tempVar.Level[1] and, depending on mode, copies each part's current sprite
    /// into tempVar.makeup or tempVar.makeup1, then shows the done button; other modes only show
    /// the button.
    /// </summary>
    void LevelDone()
    {
        print("Level Done");

        if (levelMode == "Makeup")
        {
            tempVar.Level[1] = 1;

            for (int i = 0; i < modelParts.Length; i++)
            {
                tempVar.makeup[i] = modelParts[i].GetComponent<Image>().sprite;
            }
        }

        if (levelMode == "Makeup1")
        {
            tempVar.Level[1] = 1;

            for (int i = 0; i < modelParts.Length; i++)
            {
                tempVar.makeup1[i] = modelParts[i].GetComponent<Image>().sprite;
            }
        }


        doneBtn.SetActive(true);
    }
}

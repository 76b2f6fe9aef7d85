/*
 * Locks a set of draggable objects behind rewarded videos and remembers which are unlocked as a
 * string of "0"/"1" characters saved under rewardName. Start makes one button per entry in
 * rewardObjs from the RewardBtnD template. When rewardOnStart is set, checkReward shows buttons
 * over locked objects and turns off their dragging. A tapped button leads through rewardAdClick
 * and closeAndPlayAd to the video, and the ad's reward event reaches onVideoComplete, which
 * enables dragging and saves the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

public class RewardManager : MonoBehaviour
{
    public GameObject[] rewardBtns;
    public GameObject[] rewardObjs;
    public GameObject curRewardBtn;
    public GameObject adPop1;
    public GameObject adPop2;
    public GameObject RewardBtnD;
    public ParticleSystem rewardPart;

    public string rewardName, rewardDefault;

    /// <summary>
    /// rewardLength equals rewardObjs.Length once Start has run.
    /// </summary>
    int rewardLength, curRewardId, sInd;
    bool isAvailable;

    string[] levelsComplete;

    /// <summary>
    /// isTesting skips real ads and logs the saved string; resetAll wipes every saved preference at
    /// start; alignWithObj places each button at its object plus BtnOffset.
    /// </summary>
    public bool isTesting, resetAll, rewardOnStart, alignWithObj;
    public Rect BtnOffset;

    void Start()
    {
        // With the whole game unlocked, the manager turns itself off before creating any buttons.
        if (PlayerPrefs.GetInt("GAME_UNLOCK", 0) == 1)
        {
            gameObject.SetActive(false);
            return;
        }

        rewardLength = rewardObjs.Length;

        rewardBtns = new GameObject[rewardLength];

        for (int i = 0; i < rewardLength; i++)
        {
            rewardBtns[i] = CommonManager.CreateGameObject(RewardBtnD, RewardBtnD.GetSprite(), RewardBtnD.GetPosition(), transform, 100f);
        }

        rewardDefault = string.Empty;

        for (int i = 0; i < rewardLength; i++)
        {
            // Builds one "0" per object, so 3 objects give "000" as the default saved value.
            rewardDefault += "0";

            // The index after the dash is what rewardAdClick reads back.
            rewardBtns[i].name = "RewardBtn-" + i;

            if (alignWithObj)
            {
                rewardBtns[i].transform.SetParent(rewardObjs[i].transform.parent);
                rewardBtns[i].SetPosition(rewardObjs[i]);
                var pos = rewardBtns[i].GetPosition();
                rewardBtns[i].SetPosition(pos.x + BtnOffset.x, pos.y + BtnOffset.y, pos.z);
            }
        }

        levelsComplete = new string[rewardLength];

        // DeleteAll clears every key, not just rewardName, and runs after the unlock check above.
        if (resetAll)
        {
            PlayerPrefs.DeleteAll();
        }

        if (isTesting)
        {
            isAvailable = true;
        }

        // Seeds the default only when nothing has been saved yet.
        if (PlayerPrefs.GetString(rewardName) == string.Empty)
        {
            PlayerPrefs.SetString(rewardName, rewardDefault);
        }

        if (rewardOnStart)
        {
            checkReward();
        }

        RewardBtnD.SetActive(false);
    }
    /// <summary>
    /// Reads one character per object from the saved string: "1" hides the button and enables
    /// dragging, and any other character shows the button and turns dragging off.
    /// </summary>
    void checkReward()
    {
        string s = PlayerPrefs.GetString(rewardName);
        if (isTesting)
            print("Start Check: " + s);

        for (int i = 0; i < levelsComplete.Length; i++)
        {
            levelsComplete[i] = s[i].ToString();
        }
        for (int i = 0; i < levelsComplete.Length; i++)
        {
            if (levelsComplete[i] == "1")
            {
                rewardBtns[i].SetActive(false);
                rewardObjs[i].EnableDrag(true);
            }
            else
            {
                rewardBtns[i].SetActive(true);
                rewardObjs[i].EnableDrag(false);
            }
        }
    }

    /// <summary>
    /// A name such as "RewardBtn-2" splits into "RewardBtn" and "2", giving curRewardId 2; with no
    /// video available, only adPop2 opens and nothing is recorded.
    /// </summary>
    public void rewardAdClick(GameObject rew)
    {
        if (isAvailable)
        {
            adPop1.SetActive(true);
            string[] s = rew.name.Split('-');
            curRewardId = int.Parse(s[1]);
            curRewardBtn = rew;
        }
        else
        {
            adPop2.SetActive(true);
        }
    }
    /// <summary>
    /// In testing mode only the popup closes, and no ad is shown.
    /// </summary>
    public void closeAndPlayAd()
    {
        adPop1.SetActive(false);

        if (isTesting)
        {

        }
        else
        {
            ShowRewardedAd();
        }
    }

    public void videoAvailable(object n, EventArgs adTag)
    {
        isAvailable = true;

    }

    public void onVideoComplete(object n, System.EventArgs adTag)
    {
        // Unlock and save all use curRewardId and curRewardBtn as last set by rewardAdClick. An entry
        // that checkReward has not read (rewardOnStart off) keeps its saved value.
        curRewardBtn.VisibleObj(false);
        rewardPart.gameObject.SetPosition(curRewardBtn);
        rewardPart.Play();
        rewardObjs[curRewardId].EnableDrag(true);
        levelsComplete[curRewardId] = "1";

        string s = string.Empty;

        for (int i = 0; i < levelsComplete.Length; i++)
        {
            s += levelsComplete[i] ?? PlayerPrefs.GetString(rewardName)[i].ToString();
        }
        // Characters are saved in object order, matching the order checkReward reads them back in.
        PlayerPrefs.SetString(rewardName, s);

        if (isTesting)
            print("End Check: " + s);

        // Detaches and reattaches the callbacks, which also requests the next video.
        OnDisable();
        OnEnable();
    }

    /// <summary>
    /// Subscribes only when the mediation handler exists. OnAdClosed gets two handlers, and both of
    /// them only log.
    /// </summary>
    void OnEnable()
    {
        if (CG_MediationHandler.Instance != null)
		{
        CG_MediationHandler.Instance.RequestRewardBasedVideo();
		CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded += RewardedVideoAdResultComplete;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed += RewardedVideoAdResultIncomplete;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded += RewardedVideoAdAvailable;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad += RewardedVideoAdFetchFailed;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed += RewardedVideoAdShowFailed;
		CG_MediationHandler.Instance.RequestRewardBasedVideo();
        }
     
    }

    void OnDisable()
    {
		
        if (CG_MediationHandler.Instance != null)
        {
            CG_MediationHandler.Instance.rewardBasedVideo.OnAdRewarded -= RewardedVideoAdResultComplete;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed -= RewardedVideoAdResultIncomplete;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdLoaded -= RewardedVideoAdAvailable;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdFailedToLoad -= RewardedVideoAdFetchFailed;
        CG_MediationHandler.Instance.rewardBasedVideo.OnAdClosed -= RewardedVideoAdShowFailed;
        }
    }

    public void ShowRewardedAd()
    {
        CG_MediationHandler.Instance.ShowRewardBasedVideo();
    }

    /// <summary>
    /// Forwards the reward event to onVideoComplete, which unlocks the object recorded by
    /// rewardAdClick.
    /// </summary>
    void RewardedVideoAdResultComplete(object n, System.EventArgs adTag)
    {
        Debug.Log("RewardAd - RewardedVideoAdResultComplete - adTag " + adTag);
        onVideoComplete(n, adTag);
    }

    void RewardedVideoAdResultIncomplete(object n, System.EventArgs adTag)
    {
        Debug.Log("RewardAd - RewardedVideoAdResultIncomplete - adTag " + adTag);

    }

    /// <summary>
    /// Forwards the load event to videoAvailable, which lets rewardAdClick open the play popup.
    /// </summary>
    void RewardedVideoAdAvailable(object n, System.EventArgs adTag)
    {
        Debug.Log("RewardAd - RewardedVideoAdAvailable - adTag " + adTag);
        videoAvailable(n, adTag);
    }

    void RewardedVideoAdFetchFailed(object n, System.EventArgs adTag)
    {
        Debug.Log("RewardAd - RewardedVideoAdFetchFailed - adTag " + adTag);

    }

    void RewardedVideoAdShowFailed(object n, System.EventArgs adTag)
    {
        Debug.Log("RewardAd - RewardedVideoAdShowFailed - adTag " + adTag);

    }
}

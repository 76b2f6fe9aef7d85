/*
 * Relays buy button presses to the Purchaser on the same GameObject and reacts to its results. A
 * completed non-consumable saves a PlayerPrefs flag, GAME_NOADS for 0 and GAME_UNLOCK for 1, and
 * switches its dialog to the OK state. Start hides each buy button whose flag is already saved, so
 * a purchase keeps its button hidden in later sessions.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseCoins : MonoBehaviour 
{
    private CompleteProject.Purchaser purchase;

    public GameObject[]	buyBtns;
	int curPanel;

    public Text[] info_txt;

    public GameObject[] okBtn;

    public GameObject[] yesBtn;

    public GameObject[] noBtn;

    private int[] coinsValue = { 500, 1500, 2500, 5000 };

    public GameObject removeAdsBtn;
	public GameObject unlockall_btn;

    void Start()
    {
		purchase = gameObject.GetComponent<CompleteProject.Purchaser> ();

		if (PlayerPrefs.GetInt ("GAME_UNLOCK", 0) == 1) {
			unlockall_btn.SetActive (false);
		}
        if ( PlayerPrefs.GetInt("GAME_NOADS",0)==1)
        {
            removeAdsBtn.SetActive(false);
        }
    }
    public void buyNoAds()
    {
        purchase.BuyNoAds();
    }
	public void buyUnlockAll()
	{
		purchase.BuyUnlockAll();
	}

	public	void	PurchaseCompleted(int n){	
		print ("cc "+n);	
	}	
	public	void	PurchaseFailed(){
		print ("Inside Purchase Manager : FAILED");
	}
    /// <summary>
    /// The value of a picks both the flag and the entries of info_txt, okBtn, yesBtn and noBtn that
    /// change; any other value does nothing.
    /// </summary>
    public void PurchaseNonConsumableCompleted(int a)
    {
        if (a == 0)
        {
            PlayerPrefs.SetInt("GAME_NOADS",1);
            info_txt[0].text = "Ads Removed Successfully for 7 Days.";
            removeAdsBtn.SetActive(false);
            okBtn[0].SetActive(true);
            yesBtn[0].SetActive(false);
            noBtn[0].SetActive(false);
            removeAdsBtn.SetActive(false);
            print("Purchased - NO ADS Successfully");
        }
		else if(a==1)
		{
			PlayerPrefs.SetInt ("GAME_UNLOCK", 1);
            okBtn[1].SetActive(true);
            yesBtn[1].SetActive(false);
            noBtn[1].SetActive(false);
            unlockall_btn.SetActive(false);
			info_txt [1].text = "Unlocked All Successfully.";
            print("Purchased - UNLOCK ALL Successfully");
        }
    }
	public	void	dayCheck(){
		
	}
}

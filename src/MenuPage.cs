/*
 * Prepares the menu. It seeds the saved reward strings, shows a tick for each completed level, and
 * reveals the next button when any of seven level triples is complete. loadLevel stores the chosen
 * level in tempVar and loads the Level1 scene. moveLeft and moveRight cycle four background panels
 * through three anchor positions.
 */
using UnityEngine;
using DG.Tweening;

public class MenuPage : MonoBehaviour {
	public	Transform[] Tick;

	public	GameObject	next;
	public	GameObject	info;

    public GameObject cam;

    int curBGPanel;
    int curUnicornPanel;
    public GameObject LeftPos;
    public GameObject MidPos;
    public GameObject RightPos;

    public GameObject[] panelsBG;

    string temp2;
        void Start () {
        print("final Lenght--------"+PlayerPrefs.GetString ("GirlFit").Length);
        // Empty saved strings get all-'0' defaults of 16, 12 and 20 characters.
        if(PlayerPrefs.GetString ("GirlFit")==string.Empty)
		PlayerPrefs.SetString ("GirlFit","0000000000000000");
		if (PlayerPrefs.GetString ("MakeFit")==string.Empty) 
		PlayerPrefs.SetString ("MakeFit","000000000000");
		if (PlayerPrefs.GetString ("GirlFit2")==string.Empty)
		PlayerPrefs.SetString ("GirlFit2","00000000000000000000");
		
        // A GirlFit shorter than 20 characters gets four '0' characters appended, so a
        // 16-character value becomes 20.
        if (PlayerPrefs.GetString("GirlFit").Length < 20)
        {
            temp2 = PlayerPrefs.GetString("GirlFit");
            temp2 = temp2 + "0000";
            print("hai--------->"+temp2);
            PlayerPrefs.SetString("GirlFit", temp2);
        }

        for (int i = 0; i < Tick.Length; i++) {
			if (tempVar.Level [i] == 1) {
				Tick[i].GetComponent<CanvasGroup> ().alpha = 1;
			} else {
                Tick[i].GetComponent<CanvasGroup> ().alpha = 0;
            }
		}
			// Completing all three levels of any one group shows next and hides info.
			if((tempVar.Level [17] == 1 && tempVar.Level [15] == 1 && tempVar.Level [16] == 1) || 
				(tempVar.Level [9] == 1 && tempVar.Level [13] == 1 && tempVar.Level [14] == 1) ||
				(tempVar.Level [0] == 1 && tempVar.Level [1] == 1 && tempVar.Level [2] == 1) || 
				(tempVar.Level [3] == 1 && tempVar.Level [12] == 1 && tempVar.Level [11] == 1) ||
				(tempVar.Level [6] == 1 && tempVar.Level [7] == 1 && tempVar.Level [8] == 1) ||
				(tempVar.Level [10] == 1 && tempVar.Level [4] == 1 && tempVar.Level [5] == 1) ||
			    (tempVar.Level [18] == 1 && tempVar.Level [19] == 1 && tempVar.Level [20] == 1)
			) {
				next.SetActive(true);
				info.SetActive(false);
			}
       
    }
	public	void	loadLevel(int no)
	{
		tempVar.loadLvl = no;
		Application.LoadLevel ("Level1");
	}

    /// <summary>
    /// Slides the centre panel out to the left and brings the following one in from the right,
    /// wrapping from panel 3 back to 0; panelsBG needs at least four entries.
    /// </summary>
    public void moveLeft()
    {
        if (curBGPanel < 3)
        {
            panelsBG[curBGPanel].moveTo(MidPos, LeftPos, 0.5f);
            curBGPanel++;
            panelsBG[curBGPanel].moveTo(RightPos, MidPos, 0.5f);

        }
        else
        {
            panelsBG[curBGPanel].moveTo(MidPos, LeftPos, 0.5f);
            curBGPanel = 0;
            panelsBG[curBGPanel].moveTo(RightPos, MidPos, 0.5f);

        }

    }

    /// <summary>
    /// Mirror of moveLeft, wrapping from panel 0 to panel 3.
    /// </summary>
    public void moveRight()
    {
        if (curBGPanel > 0)
        {
            panelsBG[curBGPanel].moveTo(MidPos, RightPos, 0.5f);
            curBGPanel--;
            panelsBG[curBGPanel].moveTo(LeftPos, MidPos, 0.5f);

        }
        else
        {
            panelsBG[curBGPanel].moveTo(MidPos, RightPos, 0.5f);
            curBGPanel = 3;
            panelsBG[curBGPanel].moveTo(LeftPos, MidPos, 0.5f);

        }

    }
}

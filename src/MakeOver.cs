/*
 * MakeOver lets the player drag makeup items from button panels onto a face, with the same pick,
 * drag and drop flow as Level3 but six slots. Panels come in pairs per slot, so the current panel
 * number decides which slot a drop fills. Each accepted drop shows the sprite, records it in
 * pet.makeup for Level3 to show later, and sets a flag in end. Once all six flags are set the done
 * control appears, and endGame closes the trays and plays the finish effects.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class MakeOver : MonoBehaviour
{
	public Camera cam;
	public bool traystat;
	/// <summary>
	/// Two pages of three: nextIcon shows entries 3–5 and hides 0–2, and prevIcon does the reverse.
	/// </summary>
	public Transform[] icons;
	public Transform[] Btns;
	public Sprite[] BtnSp;
	public Transform prev;
	public Transform next;
	//get panels	
	public GameObject[] setBtns = new GameObject[12];
	public Animator tray;
	public bool trayStat;
	public int sNo;
	public int lstTray;
	 //hit area to make it
	public Transform hit;
	//makeover
	public Transform nxt;
	public Transform pre;
	public Transform nxt2;
	public GameObject endSnd;
	public GameObject revSnd;
	public Transform ad;
	public int[] makeReward = new int[]{2, 5, 3, 1, 7, 2, 5, 3, 0, 6, 7, 2};
	public ParticleSystem Flower1;
	public ParticleSystem Flower2;
	public ParticleSystem Star;
	//show item
	public Transform eyeColor;
	public Transform eyeBrow;
	public Transform eyeBall;
	public Transform earing;
	public Transform eyeLash;
	public Transform lips;
	public int itemNo;
	public Transform	curItem;
	public Vector3	pos;
	/// <summary>
	/// Flags in slot order: eyeColor, eyeBrow, eyeBall, earing, eyeLash, lips.
	/// </summary>
	public int[] end = new int[6];
	public Transform done;
	public Transform tray2;
	public virtual void Start () {
		// Twelve panels of four buttons each, with panel k starting at Btns index 4k, so Btns
		// needs at least 48 entries.
		pet.getObject2 (setBtns[0], Btns, 4, 0);
		pet.getObject2 (setBtns[1], Btns, 4, 4);
		pet.getObject2 (setBtns[2], Btns, 4, 8);
		pet.getObject2 (setBtns[3], Btns, 4, 12);
		pet.getObject2 (setBtns[4], Btns, 4, 16);
		pet.getObject2 (setBtns[5], Btns, 4, 20);
		pet.getObject2 (setBtns[6], Btns, 4, 24);
		pet.getObject2 (setBtns[7], Btns, 4, 28);
		pet.getObject2 (setBtns[8], Btns, 4, 32);
		pet.getObject2 (setBtns[9], Btns, 4, 36);
		pet.getObject2 (setBtns[10], Btns, 4, 40);
		pet.getObject2 (setBtns[11], Btns, 4, 44);
	}

	public virtual void changeBtns (int no) {
		openTray ();
		sNo = no;
		// Hides the panel recorded in lstTray and shows panel no, then records no so the next
		// switch hides it.
		pet.changeTray (setBtns[lstTray], setBtns[no]);
		lstTray = no;
		pet.Drag (prev, false);
		pet.Drag (next, true);
	}

	public virtual void openTray () {
		if (!trayStat) {
			pet.Animate (tray, "panel in");
			trayStat = true;
		}
	}
	
	public virtual void nextIcon () {
		for (int i = 0; i < 6; i++) {
			if (i<3) {
				pet.Enable (icons[i], false);
			} else {
				pet.Enable (icons[i], true);
			}
		}
		pet.Drag (nxt, false);
		pet.Drag (pre, true);
	}
	
	public virtual void prevIcon () {
		for (int i = 0; i < 6; i++) {
			if (i<3) {
				pet.Enable (icons[i], true);
			} else {
				pet.Enable (icons[i], false);
			}
		}
		pet.Drag (nxt, true);
		pet.Drag (pre, false);
	}
	
	public virtual void nextBtn () {
		var nextNo = sNo + 1;
		// Keeps sNo and lstTray equal, so a later changeBtns hides the panel reached here.
		pet.changeTray (setBtns[sNo], setBtns[nextNo]);
		sNo = nextNo;
		pet.Drag (next, false);
		pet.Drag (prev, true);
		lstTray = nextNo;
	}
	
	public virtual void prevBtn () {
		var prevNo = sNo - 1;
		pet.changeTray (setBtns[sNo], setBtns[prevNo]);
		pet.Drag (next, true);
		pet.Drag (prev, false);
		sNo--;
		lstTray = prevNo;
	}
	
	public virtual void bDragItems (int no) {	
		pos = Btns [no].transform.position;
		curItem = Btns[no];
		itemNo = no;
	}
	
	public virtual void dragItem () {
		curItem.transform.position = cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
	}
	
	public virtual void dropItems () {
		// On a miss the only effect is the item's return to pos.
		if (pet.checkHit3 (curItem, hit) != 0) {
			Star.Emit(50);
			pet.Sound (revSnd, true);
			// sNo 0–1 fills eyeColor, 2–3 eyeBrow, 4–5 eyeBall, 6–7 earing, 8–9 eyeLash, and 10 or
			// more lips; for example sNo 7 fills earing and pet.makeup[3].
			if (sNo<2) {
				pet.Visible (eyeColor, true);
				pet.changeSprite(eyeColor, BtnSp[itemNo]);
				curItem.transform.position = pos;
				// The pet.makeup index matches the slot order that Level3.makeupItems copies onto
				// its makeup transforms.
				pet.makeup[0] = BtnSp[itemNo];
				end[0] = 1;
			} else if (sNo<4) {
				pet.Visible (eyeBrow, true);
				pet.changeSprite(eyeBrow, BtnSp[itemNo]);
				curItem.transform.position = pos;
				pet.makeup[1] = BtnSp[itemNo];
				end[1] = 1;
			} else if (sNo<6) {
				pet.Visible (eyeBall, true);
				pet.changeSprite(eyeBall, BtnSp[itemNo]);
				curItem.transform.position = pos;		
				pet.makeup[2] = BtnSp[itemNo];
				end[2] = 1;
			} else if (sNo<8) {
				pet.Visible (earing, true);
				pet.changeSprite(earing, BtnSp[itemNo]);
				curItem.transform.position = pos;		
				pet.makeup[3] = BtnSp[itemNo];
				end[3] = 1;
			} else if (sNo<10) {
				pet.Visible (eyeLash, true);
				pet.changeSprite(eyeLash, BtnSp[itemNo]);
				curItem.transform.position = pos;		
				pet.makeup[4] = BtnSp[itemNo];
				end[4] = 1;
			} else {
				pet.Visible (lips, true);
				pet.changeSprite(lips, BtnSp[itemNo]);
				curItem.transform.position = pos;	
				pet.makeup[5] = BtnSp[itemNo];
				end[5] = 1;
			} 
		} else {
			curItem.transform.position = pos;
		}
		// Tested after every drop, so done appears as soon as the sixth slot is filled.
		if(end[0]==1 && end[1]==1 && end[2]==1 && end[3]==1 && end[4]==1 && end[5]==1){	
			pet.Enable(done, true);
		}
	}

	public virtual void  endGame (){
		// Hides done and both trays to end dragging, shows nxt2, and plays the flower effects and
		// end sound.
		pet.Enable(done,false);
		pet.Enable(nxt2, true);
		pet.Enable(tray.transform, false);
		pet.Enable(tray2, false);
		Flower1.Play ();
		Flower2.Play ();
		pet.Sound (endSnd, true);  
	}
}

/*
 * Level3 lets the player drag items from button panels onto a character. A button press picks an
 * item and saves its home position, a drag moves it with the pointer, and a drop inside the hit
 * area shows the chosen sprite on one of eight body slots. Panels come in pairs per slot, so the
 * current panel number decides which slot a drop fills. Each filled slot sets a flag in end, and
 * once all eight are set the done control appears; endGame then closes the trays and plays the
 * finish effects. On start it also shows the makeup sprites that MakeOver saved in pet.makeup.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class Level3 : MonoBehaviour
{
	public Camera cam;
	public bool traystat;
	/// <summary>
	/// Two pages of four: nextIcon shows entries 4–7 and hides 0–3, and prevIcon does the reverse,
	/// so at least eight entries are needed.
	/// </summary>
	public Transform[] icons;
	public Transform[] Btns;
	/// <summary>
	/// Indexed by the same number as Btns, so the sprite at index n is the one shown when button n
	/// is dropped.
	/// </summary>
	public Sprite[] BtnSp;
	public Transform prev;
	public Transform next;
	//get panels	
	public GameObject[] setBtns = new GameObject[10];
	public Animator tray;
	public bool trayStat;
	/// <summary>
	/// sNo is the panel now shown and lstTray is the panel the next changeBtns hides; every
	/// navigation method leaves the two equal.
	/// </summary>
	public int sNo;
	public int lstTray;
	 //hit area to make it
	public Transform hit;
	//show item
	public Transform hair;
	public Transform tops;
	public Transform bottom;
	public Transform dress;
	public Transform shoe;
	public Transform chain;
	public Transform rope;
	public Transform band;
	//makeover
	public Transform nxt;
	public Transform pre;
	public Transform nxt2;
	public ParticleSystem Flower1;
	public ParticleSystem Flower2;
	public ParticleSystem Star;
	public Transform tray2;
	public Transform[] makeup;

	public GameObject endSnd;
	public GameObject revSnd;
	public Transform ad;
	public Transform more;
	public int itemNo;
	public Transform	curItem;
	public Vector3	pos;
	/// <summary>
	/// One flag per slot, in the order hair, tops, bottom, dress, shoe, chain, rope, band.
	/// </summary>
	public int[] end = new int[8];
	public Transform done;
	public virtual void Start () {
		// Panel k is passed the count 4 and the offset 4k; for example panel 3 gets offset 12,
		// covering Btns 12 to 15.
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
		pet.getObject2 (setBtns[12], Btns, 4, 48);
		pet.getObject2 (setBtns[13], Btns, 4, 52);
		pet.getObject2 (setBtns[14], Btns, 4, 56);
		pet.getObject2 (setBtns[15], Btns, 4, 60);   
		// Applies the sprites that MakeOver.dropItems stored in pet.makeup.
		makeupItems(); 
	}
	
	public virtual void makeupItems () {
		for (int i = 0; i < 6; i++) {
			// Only slot 0 is tested; once it holds a sprite, all six makeup transforms are shown
			// and given the stored sprites in index order.
			if (pet.makeup [0] != null) {
				pet.Visible (makeup [i], true);
				pet.changeSprite (makeup [i], pet.makeup [i]);
			}
		}
	}


	public virtual void changeBtns (int no) {
		// openTray animates only while trayStat is false, so the slide-in plays once however often
		// a category is picked.
		openTray ();
		sNo = no;
		pet.changeTray (setBtns[lstTray], setBtns[no]);
		lstTray = no;
		// A picked category starts on its first panel, so prev is passed false and next true.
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
		for (int i = 0; i < 8; i++) {
			if (i<4) {
				pet.Enable (icons[i], false);
			} else {
				pet.Enable (icons[i], true);
			}
		}
		pet.Drag (nxt, false);
		pet.Drag (pre, true);
	}
	
	public virtual void prevIcon () {
		for (int i = 0; i < 8; i++) {
			if (i<4) {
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
		// pos keeps the button's starting place so dropItems can send it back on a hit or a miss;
		// itemNo later picks the sprite from BtnSp.
		pos = Btns [no].transform.position;
		curItem = Btns[no];
		itemNo = no;
	}
	
	public virtual void dragItem () {
		// The z of 100 sets the distance from the camera at which the pointer is placed in world
		// space; bDragItems must run first so curItem is set.
		curItem.transform.position = cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
	}
	
	public virtual void dropItems () {
		if (pet.checkHit3 (curItem, hit) != 0) {
			Star.Emit(50);
			pet.Sound (revSnd, true);
			// Two panels map to each slot: sNo 0–1 hair, 2–3 tops, 4–5 bottom and so on. For
			// example sNo 5 fails the first two tests and fills bottom, setting end[2]; any sNo of
			// 14 or more falls to band.
			if (sNo<2) {
				pet.Visible (hair, true);
				pet.changeSprite(hair, BtnSp[itemNo]);
				curItem.transform.position = pos;
				end[0] = 1;
			} else if (sNo<4) {
				pet.Visible (tops, true);
				pet.changeSprite(tops, BtnSp[itemNo]);
				curItem.transform.position = pos;
				end[1] = 1;
			} else if (sNo<6) {
				pet.Visible (bottom, true);
				pet.changeSprite(bottom, BtnSp[itemNo]);
				curItem.transform.position = pos;		
				end[2] = 1;
			} else if (sNo<8) {
				pet.Visible (dress, true);
				pet.changeSprite(dress, BtnSp[itemNo]);
				curItem.transform.position = pos;		
				end[3] = 1;
			} else if (sNo<10) {
				pet.Visible (shoe, true);
				pet.changeSprite(shoe, BtnSp[itemNo]);
				curItem.transform.position = pos;		
				end[4] = 1;
			} else if (sNo<12) {
				pet.Visible (chain, true);
				pet.changeSprite(chain, BtnSp[itemNo]);
				curItem.transform.position = pos;		
				end[5] = 1;
			} else if (sNo<14) {
				pet.Visible (rope, true);
				pet.changeSprite(rope, BtnSp[itemNo]);
				curItem.transform.position = pos;	
				end[6] = 1;
			} else {
				pet.Visible (band, true);
				pet.changeSprite(band, BtnSp[itemNo]);
				curItem.transform.position = pos;
				end[7] = 1;
			} 
		} else {
			curItem.transform.position = pos;
		}
		// Tested after every drop, hit or miss, so done appears on the drop that fills the last
		// slot.
		if(end[0]==1 && end[1]==1 && end[2]==1 && end[3]==1 && end[4]==1 && end[5]==1 && end[6]==1 && end[7]==1){	
			pet.Enable(done, true);
		}
	}

	public virtual void  endGame (){
		// Hides done and both trays to end dragging, shows nxt2, ad and more, and plays the flower
		// effects and end sound.
		pet.Enable(done,false);
		pet.Enable(nxt2, true);
		pet.Enable(tray.transform, false);
		pet.Enable(tray2, false);   
		Flower1.Play ();
		Flower2.Play ();
		pet.Sound (endSnd, true); 
		pet.Enable (ad, true);
		pet.Enable (more, true);
	}
}

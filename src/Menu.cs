/*
 * Menu shows a tick for each finished stage and enables next once any row of three stages is
 * complete; picking a stage stores it and loads the Level1 scene.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class Menu : MonoBehaviour
{
	public Transform[] Tick;
	public Transform next;
	public GameObject cam;
	public virtual void Start () {
		// levelCount wraps back to 0 when it reaches 3.
		if (tempVar.levelCount == 3) {
			tempVar.levelCount = 0;
		}
		for (int i = 0; i < 9; i++) {
			if (tempVar.Level [i] == 1) {
				pet.Visible (Tick [i], true);
			}
		}
		// && binds tighter than ||, so this passes when stages 0–2, 3–5 or 6–8 are all done.
		if (tempVar.Level[0]==1 && tempVar.Level[1]==1 && tempVar.Level[2]==1 || (tempVar.Level[3]==1 && tempVar.Level[4]==1 && tempVar.Level[5]==1 || tempVar.Level[6]==1 && tempVar.Level[7]==1 && tempVar.Level[8]==1)) {
			pet.Enable (next, true);
		}       
	}
	
	public virtual void loadLevel (int no) {
		// The chosen stage is stored in tempVar.loadLvl before the Level1 scene loads.
		tempVar.loadLvl = no;
		Application.LoadLevel ("Level1");
	}
}

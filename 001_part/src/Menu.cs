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
		var count = pet.levelCount;
		// levelCount goes back to 0 once it reaches 3.
		if (count == 3) {
			pet.levelCount = 0;
		}
		for (int i = 0; i < 9; i++) {
			if (pet.Level [i] == 1) {
				pet.Visible (Tick [i], true);
			}
		}
		// next appears once any group of three levels, 0-2, 3-5 or 6-8, is fully finished.
		if (pet.Level[0]==1 && pet.Level[1]==1 && pet.Level[2]==1 || (pet.Level[3]==1 && pet.Level[4]==1 && pet.Level[5]==1 || pet.Level[6]==1 && pet.Level[7]==1 && pet.Level[8]==1)) {
			pet.Enable (next, true);
		}       
	}
	
	public virtual void loadLevel (int no) {
		// The chosen stage is stored in pet.loadLvl before the Level1 scene loads.
		pet.loadLvl = no;
		Application.LoadLevel ("Level1");
	}
}

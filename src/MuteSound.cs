/*
 * MuteSound keeps every AudioSource tagged "Music" in step with pet.musicStat: Awake applies the
 * flag, muteSound flips it, and Update shows the matching button sprite.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class MuteSound : MonoBehaviour
{
	public Sprite[] SpSwap;
	public virtual void Awake () {
		GameObject[] music = GameObject.FindGameObjectsWithTag("Music");
		if (pet.musicStat) {
			for (int i = 0; i < music.Length; i++) {
				music[i].GetComponent<AudioSource>().mute = false;
			}
		} else {
			for (int i = 0; i < music.Length; i++) {
				music[i].GetComponent<AudioSource>().mute = true;
			}
		}
	}
	
	public virtual void muteSound () {
		GameObject[] music = GameObject.FindGameObjectsWithTag("Music");
		// The flag is flipped inside the loops, so if no object carries the tag it stays
		// unchanged.
		if (pet.musicStat) {
			for (int i = 0; i < music.Length; i++) {
				music[i].GetComponent<AudioSource>().mute = true;
				pet.musicStat = false;
			}
		} else {
			for (int i = 0; i < music.Length; i++) {
				music[i].GetComponent<AudioSource>().mute = false;
				pet.musicStat = true;
			}
		}
	}
	
	public virtual void Update () {
		if (pet.musicStat) {
			// SpSwap[0] shows while music is on and SpSwap[1] while it is muted; this is checked
			// every frame, so any change to pet.musicStat appears at once.
			GetComponent<Image>().sprite = SpSwap[0];
		} else {
			GetComponent<Image>().sprite = SpSwap[1];
		}
	}
}

using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Helpers the scenes share. They work on the CanvasGroup, Image, AudioSource or Animator of the object
/// they are given.
/// </summary>
public static class pet
{
	// The makeup chosen in MakeOver, one sprite a slot, which Level3 puts on its character.
	public static Sprite[] makeup = new Sprite[6];
	public static bool musicStat = true;

	public static void Visible (Transform t, bool on) {
		t.GetComponent<CanvasGroup> ().alpha = on ? 1 : 0;
	}

	public static void Drag (Transform t, bool on) {
		var group = t.GetComponent<CanvasGroup> ();
		group.interactable = on;
		group.blocksRaycasts = on;
	}

	public static void Enable (Transform t, bool on) {
		Visible (t, on);
		Drag (t, on);
	}

	public static void swapArrow (Transform hide, Transform show) {
		Visible (hide, false);
		Visible (show, true);
	}

	public static void Sound (GameObject obj, bool on) {
		var source = obj.GetComponent<AudioSource> ();
		if (on) {
			source.Play ();
		} else {
			source.Stop ();
		}
	}

	public static void Animate (Animator animator, string state) {
		animator.Play (state);
	}

	public static void changeSprite (Transform t, Sprite sprite) {
		t.GetComponent<Image> ().sprite = sprite;
	}

	public static void alphaDown (Transform t, float seconds) {
		t.GetComponent<CanvasGroup> ().DOFade (0, seconds);
	}

	/// <summary>
	/// Puts the panel's first count children into slots, from index start on.
	/// </summary>
	public static void getObject2 (GameObject panel, Transform[] slots, int count, int start) {
		for (int i = 0; i < count; i++) {
			slots [start + i] = panel.transform.GetChild (i);
		}
	}

	public static void changeTray (GameObject from, GameObject to) {
		from.SetActive (false);
		to.SetActive (true);
	}

	/// <summary>
	/// 1 when the item lies in the area's rectangle (its sizeDelta around its position), else 0.
	/// </summary>
	public static int checkHit3 (Transform item, Transform area) {
		var size = area.GetComponent<RectTransform> ().sizeDelta;
		var d = item.position - area.position;
		return System.Math.Abs (d.x) <= size.x / 2 && System.Math.Abs (d.y) <= size.y / 2 ? 1 : 0;
	}

	public static IEnumerator timeDrag (Transform t, float seconds) {
		yield return new WaitForSeconds (seconds);
		Drag (t, true);
	}
}

/*
 * Forwards a click on this UI element to the MoreGamesManager object found by name at start, and
 * does nothing if that object was absent.
 */
using UnityEngine;

public class MoreButtonClick : UnityEngine.EventSystems.EventTrigger
{
	private MoreGamesManager moreManager;

	void Start()
	{
	
		if (GameObject.Find ("MoreGamesManager") != null) {
			moreManager = GameObject.Find ("MoreGamesManager").GetComponent<MoreGamesManager> ();
		}
	}

	public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData data)
	{
		if (moreManager != null)
			moreManager.Show ();
	}

}

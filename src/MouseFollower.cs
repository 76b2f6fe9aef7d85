/*
 * On each onDrag call, moves the object to the pointer in world space, 100 units in front of cam.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

[Serializable]
public class MouseFollower : MonoBehaviour
{
	public Camera cam;
	public virtual void onDrag () {
		transform.position = cam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
	}
}

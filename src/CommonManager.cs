using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Builds buttons from a template, and the GameObject shortcuts that the managers use.
/// </summary>
public static class CommonManager
{
    /// <summary>
    /// A copy of the template under the parent, at the position, showing the sprite, size by size.
    /// </summary>
    public static GameObject CreateGameObject(GameObject template, Sprite sprite, Vector3 position, Transform parent, float size)
    {
        GameObject obj = Object.Instantiate(template);
        obj.transform.SetParent(parent);
        obj.transform.position = position;
        obj.GetComponent<Image>().sprite = sprite;
        obj.GetComponent<RectTransform>().sizeDelta = new Vector2(size, size);
        return obj;
    }

    public static Sprite GetSprite(this GameObject obj)
    {
        return obj.GetComponent<Image>().sprite;
    }

    public static Vector3 GetPosition(this GameObject obj)
    {
        return obj.transform.position;
    }

    public static void SetPosition(this GameObject obj, GameObject other)
    {
        obj.transform.position = other.transform.position;
    }

    public static void SetPosition(this GameObject obj, float x, float y, float z)
    {
        obj.transform.position = new Vector3(x, y, z);
    }

    public static void EnableDrag(this GameObject obj, bool on)
    {
        pet.Drag(obj.transform, on);
    }

    public static void VisibleObj(this GameObject obj, bool on)
    {
        obj.SetActive(on);
    }

    /// <summary>
    /// Puts the object at from's position, then slides it to to's over the seconds.
    /// </summary>
    public static void moveTo(this GameObject obj, GameObject from, GameObject to, float seconds)
    {
        obj.transform.position = from.transform.position;
        obj.transform.DOMove(to.transform.position, seconds);
    }
}

using UnityEngine;

/// <summary>
/// Sits on the object named "MoreGamesManager"; the more button asks it to show its panel.
/// </summary>
public class MoreGamesManager : MonoBehaviour
{
    public GameObject moreGamesPanel;

    public void Show()
    {
        moreGamesPanel.SetActive(true);
    }
}

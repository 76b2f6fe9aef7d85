using UnityEngine;

/// <summary>
/// Values that outlive a scene: the exercise chosen in the menus, which exercises are done, how many
/// were finished since the count last went back to 0, and the makeup chosen in the dress-ups.
/// </summary>
public static class tempVar
{
	// Index of the exercise panel that GymLevel opens.
	public static int loadLvl;
	// 1 marks a finished exercise.
	public static int[] Level = new int[21];
	public static int levelCount;
	// Model sprites of the finished DressupManager, for the "Makeup" and "Makeup1" modes.
	public static Sprite[] makeup = new Sprite[6];
	public static Sprite[] makeup1 = new Sprite[6];
}

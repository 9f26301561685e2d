/*
 * Loads the saved unlock count and raises it to one below the current level if that is higher. It
 * then enables the level buttons up to that index and disables the rest. A pressed level is stored
 * and loaded by its scene index.
 */
using UnityEngine;

public class LevelsObject : MonoBehaviour
{
    public GameObject[] levelsStack;


	// Use this for initialization
	void Start ()
    {
        ItemsManager._openLevel = PlayerPrefs.GetInt ("LevelsOpen");
        Open();
	}

    public void Open()
    {
        if (ItemsManager._currentLevel - 1 > ItemsManager._openLevel)
        {
            ItemsManager._openLevel = ItemsManager._currentLevel - 1;
        }
        int i = levelsStack.Length;

        // Counts down over the indices; with _openLevel 2 and five buttons, indices 0-2 are
        // enabled and 3-4 disabled.
        while ((i = i - 1) > -1)
        {
            if (i <= ItemsManager._openLevel) levelsStack[i].GetComponent<PressLevel>().OnButtonEnable(true);
            else levelsStack[i].GetComponent<PressLevel>().OnButtonEnable();
        }
    }

    void OnPressLevel(int value)
    {
        ItemsManager._currentLevel = value;
        Application.LoadLevel(value);
    }


}

using UnityEngine;

public class CLProgress : MonoBehaviour
{
    /// <summary>
    /// level is the zero-based index of the level just finished. GameManager.Start plays the stored
    /// value + 1, so storing level + 1 makes the next start play the level after it.
    /// </summary>
    public void updateLevel(string key, int level)
    {
        PlayerPrefs.SetInt(key, level + 1);
    }
}

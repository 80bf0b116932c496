/*
 * Activates the map for the level chosen earlier: at start it reads the level number from the
 * object tagged LevelSelection and enables the matching one of three level objects.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour // This class let's me control the prefabs map demand/display.
{
    // Use this for initialization

    public LevelSelection ls;
    public GameObject level1;
    public GameObject level2;
    public GameObject level3;

    void Start()
    {
       
        ls = GameObject.FindGameObjectWithTag("LevelSelection").GetComponent<LevelSelection>();

        // Zero or below only logs an error; a value above 3 matches no case, so no level object is
        // enabled.
        if (ls.level > 0)
        {
            switch (ls.level)
            {
                case 1:
                    level1.SetActive(true);
                    break;
                case 2:
                    level2.SetActive(true);
                    break;
                case 3:
                    level3.SetActive(true);
                    break;

            }
        }
        else
        {
            Debug.Log("ERROR DIDN'T SELECT LEVEL");
        }
    }
}

/*
 * Runs the win screen where the text blinks each second; a touch after more than three seconds
 * resets the stored level to 0 and loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScenesChange_Win : MonoBehaviour {

	public float timer=0;
	public GameObject text;
	public LevelSelection ls;

	void Awake(){
		ls = GameObject.FindGameObjectWithTag("LevelSelection").GetComponent<LevelSelection> ();
	}

	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer >3f&& Input.touchCount>0)
		{
			timer = 0;
			ls.level = 0;
			SceneManager.LoadScene(0);
		}

		if (((int) timer)%2==0)
			text.SetActive (true);
		else

			text.SetActive (false);
	}
}

/*
 * Runs a splash screen where a text object blinks each second; a touch after more than three
 * seconds loads scene 1 and plays the welcome clip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScenesChange_Home : MonoBehaviour {

	public float timer=0;
	public GameObject text;
	public AudioClip welcomeSound;
	public LevelSelection ls;


	void Awake(){
		ls = GameObject.FindGameObjectWithTag("LevelSelection").GetComponent<LevelSelection> ();
		if(ls.playbgm){
			ls.playbgm = false;
		}
	}
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer >3f&& Input.touchCount>0)
			{
			timer = 0;
			SceneManager.LoadScene(1);
			SoundManager.instance.PlaySingle(welcomeSound);
		}

		// Even whole seconds show the text and odd ones hide it, so 0.5 shows and 1.5 hides.
		if (((int) timer)%2==0)
			text.SetActive (true);
		else
			
			text.SetActive (false);
	}
}

/*
 * Turns where the first touch starts into a level choice: a touch near a button stores that level
 * number on the tagged LevelSelection object and loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TouchControllerLevelSelect : MonoBehaviour {
		private Vector2 m_startTouchPoint;
		public GameObject btn_level1;
		public GameObject btn_level2;
		public GameObject btn_level3;
		public LevelSelection ls;
		void Start(){
		// Update relies on this lookup, so the scene needs an object tagged LevelSelection.
		ls = GameObject.FindGameObjectWithTag("LevelSelection").GetComponent<LevelSelection> ();

		}
	// Update is called once per frame
	void Update () {
		if ( Input.touchCount > 0 ){
			Touch t = Input.touches[0] ;

			//  "TouchPhase.began" is a moment when a finger touched the screen 
			if ( t.phase == TouchPhase.Began ) 
			{
				// Note down the point where a finger touched the screen
				m_startTouchPoint = t.position ;

				// The hit area is a 200-by-200 square around the button's transform position,
				// compared with the touch's screen pixels; a button at (400, 300) accepts x
				// 300–500 and y 200–400.
				if ( m_startTouchPoint.x >= btn_level1.transform.position.x-100&& m_startTouchPoint.x <= btn_level1.transform.position.x+100 &&
					m_startTouchPoint.y >= btn_level1.transform.position.y-100&& m_startTouchPoint.y <= btn_level1.transform.position.y+100 ) 
				{
					Debug.Log ("gotoLevel1") ;
						ls.level = 1;
						SceneManager.LoadScene (2);
				}
				// Each check is independent rather than else-if, so where squares overlap the last
				// matching button sets the stored level.
				if ( m_startTouchPoint.x >= btn_level2.transform.position.x-100&& m_startTouchPoint.x <= btn_level2.transform.position.x+100 &&
					m_startTouchPoint.y >= btn_level2.transform.position.y-100&& m_startTouchPoint.y <= btn_level2.transform.position.y+100 ) 
				{
					Debug.Log ("gotoLevel2") ;
						ls.level = 2;
						SceneManager.LoadScene (2);
				}
				if ( m_startTouchPoint.x >= btn_level3.transform.position.x-100&& m_startTouchPoint.x <= btn_level3.transform.position.x+100 &&
					m_startTouchPoint.y >= btn_level3.transform.position.y-100&& m_startTouchPoint.y <= btn_level3.transform.position.y+100 ) 
				{
					Debug.Log ("gotoLevel3") ;
						ls.level = 3;
						SceneManager.LoadScene (2);
				}
			}
		
		}
	}
}

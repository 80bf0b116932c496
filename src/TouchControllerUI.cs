/*
 * Drives the menus from taps on the first touch: a side bar that rotates open and shut, a shop
 * panel, and home, restart and select panels that each ask for confirmation. Opening shop, home,
 * restart or select sets its public flag, shows its panel and freezes time with Time.timeScale =
 * 0. Cancelling hides the panel and restores 1, while confirming restores 1 and loads a scene by
 * build index. TouchControllerPlay reads the four flags to block prop use. Main buttons are hit
 * within ±100 of their position; return and confirm buttons are hit within ±150 horizontally and
 * ±75 vertically.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TouchControllerUI : MonoBehaviour 
{
	/// <summary>
	/// Looked up by tag in Start; the home confirmation writes its level field.
	/// </summary>
	public LevelSelection ls;

    public Image icon_SBOff;

    public GameObject btn_SBOn, Panel_SBOn, Panel_SBOff;
    /// <summary>
    /// True while the side bar is open; each tap on btn_SBOn flips it together with the panel's
    /// rotation.
    /// </summary>
    public bool IsSBOn;

    public GameObject btn_Shop, btn_ShopReturn, Panel_Shop;
    /// <summary>
    /// Read every frame by TouchControllerPlay, together with IsHomeOn, IsRestartOn and IsSelectOn,
    /// to block prop selection and placement.
    /// </summary>
    public bool IsShopOn;

    public GameObject btn_Home, Panel_Home, btn_Home_Sure, btn_Home_Not;
    public bool IsHomeOn;

    public GameObject btn_Restart, Panel_Restart, btn_Restart_Sure, btn_Restart_Not;
    public bool IsRestartOn;

    public GameObject btn_select, Panel_Select, btn_Select_Sure, btn_Select_Not;
    public bool IsSelectOn;

    private Vector2 m_startTouchPoint;

    void Start ()
	{
		// Needs an object tagged LevelSelection that carries that component in the scene, because
		// the home confirmation writes to it.
		ls = GameObject.FindGameObjectWithTag ("LevelSelection").GetComponent<LevelSelection> ();
        // The shop starts hidden, whatever its state in the scene.
        Panel_Shop.SetActive (false);
    }

	void Update ()
	{
        // Only the first touch's Began phase counts, and every section below tests the same tap,
        // so one tap can land in several boxes.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            if (touch.phase == TouchPhase.Began)
            {
                m_startTouchPoint = touch.position;

                // Side bar
                if (m_startTouchPoint.x >= btn_SBOn.transform.position.x - 100 && m_startTouchPoint.x <= btn_SBOn.transform.position.x + 100 && m_startTouchPoint.y >= btn_SBOn.transform.position.y - 100 && m_startTouchPoint.y <= btn_SBOn.transform.position.y + 100 && !IsShopOn)
                {
                    // Rotation is relative: opening turns the panel -90 degrees about z and
                    // closing turns it back by +90. The flag must flip with each turn to keep the
                    // two matched. The whole toggle is ignored while the shop is open.
                    if (!IsSBOn)
                    {
                        IsSBOn = true;
                        Panel_SBOn.GetComponent<RectTransform>().Rotate(new Vector3(0, 0, -90));
                        icon_SBOff.enabled = true;
                    }
                    else
                    {
                        IsSBOn = false;
                        Panel_SBOn.GetComponent<RectTransform>().Rotate(new Vector3(0, 0, 90));
                        icon_SBOff.enabled = false;
                    }
                }

                //Shop
                if (m_startTouchPoint.x >= btn_Shop.transform.position.x - 100 && m_startTouchPoint.x <= btn_Shop.transform.position.x + 100 && m_startTouchPoint.y >= btn_Shop.transform.position.y - 100 && m_startTouchPoint.y <= btn_Shop.transform.position.y + 100)
                {
                    Debug.Log("ShopOn");
                    IsShopOn = true;
                    Panel_Shop.SetActive(true);
                    // A timeScale of 0 stops scaled time, including the pumpkin timer in
                    // TouchControllerPlay.
                    Time.timeScale = 0;
                }
				// For example, a return button at (400, 300) takes x 250 to 550 and y 225 to 375.
				// It acts only while the shop is open.
				if (m_startTouchPoint.x >= btn_ShopReturn.transform.position.x - 150 && m_startTouchPoint.x <= btn_ShopReturn.transform.position.x + 150 && m_startTouchPoint.y >= btn_ShopReturn.transform.position.y - 75 && m_startTouchPoint.y <= btn_ShopReturn.transform.position.y + 75 && IsShopOn == true)
                {
                    Debug.Log("ShopOff");
                    Panel_Shop.SetActive(false);
                    IsShopOn = false;
                    Time.timeScale = 1;
                }

                //Home
                if (m_startTouchPoint.x >= btn_Home.transform.position.x - 100 && m_startTouchPoint.x <= btn_Home.transform.position.x + 100 && m_startTouchPoint.y >= btn_Home.transform.position.y - 100 && m_startTouchPoint.y <= btn_Home.transform.position.y + 100)
                {
                    IsHomeOn = true;
                    Panel_Home.SetActive(true);
                    Time.timeScale = 0;
                }

                // Runs in the same frame as the opening check above, so a Not or Sure box that
                // overlaps the Home button would act on the opening tap itself.
                if (IsHomeOn == true)
                {
                    // Not is tested before Sure, so where the two boxes overlap, cancelling wins.
                    if (m_startTouchPoint.x >= btn_Home_Not.transform.position.x - 150 && m_startTouchPoint.x <= btn_Home_Not.transform.position.x + 150 && m_startTouchPoint.y >= btn_Home_Not.transform.position.y - 75 && m_startTouchPoint.y <= btn_Home_Not.transform.position.y + 75)
                    {
                        Panel_Home.SetActive(false);
                        IsHomeOn = false;
                        Time.timeScale = 1;
                    }


                    else if (m_startTouchPoint.x >= btn_Home_Sure.transform.position.x - 150 && m_startTouchPoint.x <= btn_Home_Sure.transform.position.x + 150 && m_startTouchPoint.y >= btn_Home_Sure.transform.position.y - 75 && m_startTouchPoint.y <= btn_Home_Sure.transform.position.y + 75)
                    {
                        // timeScale is global and outlasts a scene load, so it goes back to 1
                        // before leaving; otherwise the next scene would start frozen.
                        Time.timeScale = 1;
                        // Resets the level on the LevelSelection object, then loads the scene with
                        // build index 0.
                        ls.level = 0;
						SceneManager.LoadScene(0);
                    }
                }

                //Restart
                if (m_startTouchPoint.x >= btn_Restart.transform.position.x - 100 && m_startTouchPoint.x <= btn_Restart.transform.position.x + 100 && m_startTouchPoint.y >= btn_Restart.transform.position.y - 100 && m_startTouchPoint.y <= btn_Restart.transform.position.y + 100)
                {
                    IsRestartOn = true;
                    Panel_Restart.SetActive(true);
                    Time.timeScale = 0;
                }

                // Same open-then-confirm pattern as Home, with Not tested before Sure.
                if (IsRestartOn == true)
                {
                    if (m_startTouchPoint.x >= btn_Restart_Not.transform.position.x - 150 && m_startTouchPoint.x <= btn_Restart_Not.transform.position.x + 150 && m_startTouchPoint.y >= btn_Restart_Not.transform.position.y - 75 && m_startTouchPoint.y <= btn_Restart_Not.transform.position.y + 75)
                    {
                        Debug.Log("RestartOff");
                        Panel_Restart.SetActive(false);
                        IsRestartOn = false;
                        Time.timeScale = 1;
                    }

                    
                    else if (m_startTouchPoint.x >= btn_Restart_Sure.transform.position.x - 150 && m_startTouchPoint.x <= btn_Restart_Sure.transform.position.x + 150 && m_startTouchPoint.y >= btn_Restart_Sure.transform.position.y - 75 && m_startTouchPoint.y <= btn_Restart_Sure.transform.position.y + 75)
                    {
                        Time.timeScale = 1;
                        Debug.Log("RestartThisScenes");
						// Loads the scene with build index 2 once time is restored.
						SceneManager.LoadScene(2);
                    }
                }

                //SelectArea
                if (m_startTouchPoint.x >= btn_select.transform.position.x - 100 && m_startTouchPoint.x <= btn_select.transform.position.x + 100 && m_startTouchPoint.y >= btn_select.transform.position.y - 100 && m_startTouchPoint.y <= btn_select.transform.position.y + 100)
                {
                    Debug.Log("HomeOn");
                    IsSelectOn = true;
                    Panel_Select.SetActive(true);
                    Time.timeScale = 0;
                }

                // Same pattern again; Sure restores time and loads the scene with build index 1.
                if (IsSelectOn == true)
                {
                    if (m_startTouchPoint.x >= btn_Select_Not.transform.position.x - 150 && m_startTouchPoint.x <= btn_Select_Not.transform.position.x + 150 && m_startTouchPoint.y >= btn_Select_Not.transform.position.y - 75 && m_startTouchPoint.y <= btn_Select_Not.transform.position.y + 75)
                    {
                        Debug.Log("SelectOff");
                        Panel_Select.SetActive(false);
                        IsSelectOn = false;
                        Time.timeScale = 1;
                    }


                    else if (m_startTouchPoint.x >= btn_Select_Sure.transform.position.x - 150 && m_startTouchPoint.x <= btn_Select_Sure.transform.position.x + 150 && m_startTouchPoint.y >= btn_Select_Sure.transform.position.y - 75 && m_startTouchPoint.y <= btn_Select_Sure.transform.position.y + 75)
                    {
                        Time.timeScale = 1;
                        Debug.Log("GoingToTheSelectScenesOver");
                        SceneManager.LoadScene(1);
                    }
                }
            }
        }
    }
}

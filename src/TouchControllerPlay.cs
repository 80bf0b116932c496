/*
 * Handles in-game taps from the first touch. A tap on the pumpkin button shows a pumpkin object
 * for five seconds of game time. A tap on a sugar or special-sugar button selects that prop when
 * GameController still has stock and no panel is open. A later tap on the scene drops the selected
 * prop where a camera ray hits layer 8. Each frame it reads TouchControllerUI's panel flags to
 * block selection and placement while a panel is up, and it tests button hits as squares around
 * each button's transform position.
 */
using UnityEngine;

public class TouchControllerPlay : MonoBehaviour 
{
    /// <summary>
    /// Screen position where the current touch began; every hit test below uses it.
    /// </summary>
    private Vector2 m_startTouchPoint;

    /// <summary>
    /// Seconds the pumpkin has been shown; it advances only while m_pumpkin is set and goes back to
    /// zero once it passes 5.
    /// </summary>
    public float timer;

	public TouchControllerUI TCUI;
	public GameController gc;
	public GameObject btn_sugar, btn_spsugar, btn_pumpkin,pumpkinicon;
	/// <summary>
	/// Selecting sugar clears special sugar and the reverse, and each flag clears after one
	/// successful placement.
	/// </summary>
	public bool m_sugar = false, m_spsugar = false,m_pumpkin=false;
	public GameObject pumpkinHend;
	public GameObject SpSelected;
	public GameObject SugarSelected;
	public Transform sugar, spsugar;
	private RaycastHit hit;
    /// <summary>
    /// Set each frame while any of the four TouchControllerUI panels (shop, home, restart, select)
    /// is open.
    /// </summary>
    public bool m_anyPanel=false;
    /// <summary>
    /// 1 &lt;&lt; 8 = 256, a mask holding only layer 8, so the placement ray ignores colliders on
    /// other layers.
    /// </summary>
    int layerMask= 1 << 8;

    void Update ()
	{
        // Panel on
        if (TCUI.IsShopOn || TCUI.IsHomeOn || TCUI.IsRestartOn || TCUI.IsSelectOn)
        {
            m_anyPanel = true;
            
        }
        else if (!TCUI.IsShopOn || !TCUI.IsHomeOn || !TCUI.IsRestartOn || !TCUI.IsSelectOn)
        {
            // Reached only when all four panel flags are false.
            m_anyPanel = false;

        }



        // Only the first touch in its Began phase is handled; held or moving touches do nothing
        // here.
        if (Input.touchCount>0)
        {
            Touch touch = Input.touches[0];
            
				if (touch.phase == TouchPhase.Began)
				{
					m_startTouchPoint = touch.position;
				
				// Choose slot
				if (m_startTouchPoint.x >= btn_pumpkin.transform.position.x - 150 && m_startTouchPoint.x <= btn_pumpkin.transform.position.x + 150 && m_startTouchPoint.y >= btn_pumpkin.transform.position.y - 150 && m_startTouchPoint.y <= btn_pumpkin.transform.position.y + 150)
				   {

					// Reached for a tap within ±150 of the pumpkin button on both axes. For
					// example, a button at (500, 200) takes x 350 to 650 and y 50 to 350. No panel
					// or stock check applies.
					m_pumpkin = true;
					pumpkinHend.SetActive(true);
					pumpkinicon.SetActive(false);



				}

				
				// Selects sugar only when it is not already selected, no panel is open and
				// GameController holds at least one.
				if (m_startTouchPoint.x >= btn_sugar.transform.position.x - 150 && m_startTouchPoint.x <= btn_sugar.transform.position.x + 150 && m_startTouchPoint.y >= btn_sugar.transform.position.y - 150 && m_startTouchPoint.y <= btn_sugar.transform.position.y + 150 && m_sugar==false&&m_anyPanel==false&&gc.N_sugar>0)
				{
					
					m_spsugar = false;
					m_sugar = true;
					
					SugarSelected.SetActive(true);
					SpSelected.SetActive(false);


				}

				
				// Same rule for special sugar, with the same ±150 box and its own stock count.
				if (m_startTouchPoint.x >= btn_spsugar.transform.position.x - 150 && m_startTouchPoint.x <= btn_spsugar.transform.position.x + 150 && m_startTouchPoint.y >= btn_spsugar.transform.position.y - 150 && m_startTouchPoint.y <= btn_spsugar.transform.position.y + 150 && m_spsugar == false&&m_anyPanel==false&&gc.N_spsugar>0)
				{
					
					m_sugar = false;
					m_spsugar = true;
					SpSelected.SetActive(true);
					SugarSelected.SetActive(false);
				}
				// Use props
				if (m_sugar==true||m_spsugar==true)
					{
						// Ignore touches on the buttons and while a panel is open
						if (m_startTouchPoint.x >= btn_sugar.transform.position.x - 150 && m_startTouchPoint.x <= btn_sugar.transform.position.x + 150 && m_startTouchPoint.y >= btn_sugar.transform.position.y - 150 && m_startTouchPoint.y <= btn_sugar.transform.position.y + 150 || m_startTouchPoint.x >= btn_spsugar.transform.position.x - 150 && m_startTouchPoint.x <= btn_spsugar.transform.position.x + 150 && m_startTouchPoint.y >= btn_spsugar.transform.position.y - 150 && m_startTouchPoint.y <= btn_spsugar.transform.position.y + 150 || m_startTouchPoint.x >= btn_pumpkin.transform.position.x - 150 && m_startTouchPoint.x <= btn_pumpkin.transform.position.x + 150 && m_startTouchPoint.y >= btn_pumpkin.transform.position.y - 150 && m_startTouchPoint.y <= btn_pumpkin.transform.position.y + 150 || m_startTouchPoint.x >= TCUI.btn_SBOn.transform.position.x - 100 && m_startTouchPoint.x <= TCUI.btn_SBOn.transform.position.x + 100 && m_startTouchPoint.y >= TCUI.btn_SBOn.transform.position.y - 100 && m_startTouchPoint.y <= TCUI.btn_SBOn.transform.position.y + 100 || m_startTouchPoint.x >= TCUI.btn_Shop.transform.position.x - 100 && m_startTouchPoint.x <= TCUI.btn_Shop.transform.position.x + 100 && m_startTouchPoint.y >= TCUI.btn_Shop.transform.position.y - 100 && m_startTouchPoint.y <= TCUI.btn_Shop.transform.position.y + 100 || m_startTouchPoint.x >= TCUI.btn_Home.transform.position.x - 100 && m_startTouchPoint.x <= TCUI.btn_Home.transform.position.x + 100 && m_startTouchPoint.y >= TCUI.btn_Home.transform.position.y - 100 && m_startTouchPoint.y <= TCUI.btn_Home.transform.position.y + 100 || m_startTouchPoint.x >= TCUI.btn_Restart.transform.position.x - 100 && m_startTouchPoint.x <= TCUI.btn_Restart.transform.position.x + 100 && m_startTouchPoint.y >= TCUI.btn_Restart.transform.position.y - 100 && m_startTouchPoint.y <= TCUI.btn_Restart.transform.position.y + 100 || m_startTouchPoint.x >= TCUI.btn_select.transform.position.x - 100 && m_startTouchPoint.x <= TCUI.btn_select.transform.position.x + 100 && m_startTouchPoint.y >= TCUI.btn_select.transform.position.y - 100 && m_startTouchPoint.y <= TCUI.btn_select.transform.position.y + 100||m_anyPanel==true)
						{
							// The tap that selects a prop lies inside that button's box, so it
							// stops here and placement waits for a later tap. Returning leaves
							// Update entirely, so the pumpkin timer below also skips this frame.
							return;
						}


						// Casts from the main camera through the tap, up to 100 units, against
						// layer 8 only. On a miss, the selection and the stock stay unchanged.
						Ray xRay = Camera.main.ScreenPointToRay(m_startTouchPoint);
						if (Physics.Raycast(xRay, out hit, 100f, layerMask))
						{
							if (m_sugar)
							{
								sugar.position = hit.point;
								// Parks the other prop far off at x = 9999, so only one of the two
								// sits at a chosen point at a time.
								spsugar.position = new Vector3(9999, 0, 0);
								gc.N_sugar--;
								m_sugar = false;
								SugarSelected.SetActive(false);

							}
							if (m_spsugar)
							{
								spsugar.position = hit.point;
								sugar.position = new Vector3(9999, 0, 0);
								gc.N_spsugar--;
								m_spsugar = false;
								SpSelected.SetActive(false);
							}
						}


					}

				

				}
            
        }


       
			// Time.deltaTime scales with Time.timeScale, so the five seconds stop counting while
			// TouchControllerUI pauses with timeScale 0.
			if (m_pumpkin)
			{
				timer = timer + Time.deltaTime;
				if (timer > 5)
				{
					m_pumpkin = false;
					timer = 0;
					pumpkinHend.SetActive(false);
				Debug.Log("shit");
				}
			}
	}
    

    

}

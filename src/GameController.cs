using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour // Let's me manage all the items in the test.
{
    public GameObject[] damage;
    public GameObject[] life;
    public GameObject EscapePoint;
    public GameObject Player;
    public int lifes = 3; // Keep track player's remaining lives.Default = 3
    public Transform sugar;
    public float sugarTime;
    public Transform spsugar;
    public float spTime;
    public float timer;
    public int N_sugar, N_spsugar, N_pumpkin;
    public Text T_sugar;
    public Text T_spsugar;

    private void Awake()
    {
        T_sugar.text = N_sugar.ToString();
        T_spsugar.text = N_spsugar.ToString();
        EscapePoint = GameObject.FindGameObjectWithTag("EscapePoint");
    }

    // Update is called once per frame
    void Update()
    {
        // The escape point is looked up again every frame, so the point for whichever level is
        // active is found once it exists.
        EscapePoint = GameObject.FindGameObjectWithTag("EscapePoint");

        // Values above 3 or below 0 match no case and leave the hearts as they were.
        switch (lifes) // The switch statement is used to see the number of lives remaining.
        {
            case 3:
                life[0].SetActive(true);
                life[1].SetActive(true);
                life[2].SetActive(true);
                damage[0].SetActive(false);
                damage[1].SetActive(false);
                damage[2].SetActive(false);


                break;  // When the number of lives is 3
            case 2:
                damage[2].SetActive(true);
                life[2].SetActive(false);
                life[0].SetActive(true);
                life[1].SetActive(true);
                damage[0].SetActive(false);
                damage[1].SetActive(false);

                break;//When the number of lives is 2
            case 1:
                damage[2].SetActive(true);
                life[2].SetActive(false);
                damage[1].SetActive(true);
                life[1].SetActive(false);
                damage[0].SetActive(false);
                life[0].SetActive(true);
                break;// When the number of lives is 1
            case 0:
                life[0].SetActive(false);
                life[1].SetActive(false);
                life[2].SetActive(false);
                damage[0].SetActive(true);
                damage[1].SetActive(true);
                damage[2].SetActive(true);

                Debug.Log("GameOverPanelOn");
                break;// When the number of lives is 0

        }

        // The checkpoint that escapes. If the character reaches this point, the game is judged to be cleared and the next level or congratulations screen is displayed.
        if (Player.transform.position.x <= EscapePoint.transform.position.x + 4 && Player.transform.position.x >= EscapePoint.transform.position.x - 4)
        {
            if (Player.transform.position.z <= EscapePoint.transform.position.z + 4 && Player.transform.position.z >= EscapePoint.transform.position.z - 4)
            {
                Debug.Log("playerwin");
                // The win check comes before the loss check, so reaching the exit and losing the
                // last life on the same frame loads scene 3.
                SceneManager.LoadScene(3);
            }
        }



        if (lifes <= 0)
        {
            SceneManager.LoadScene(4); // It will be judged as defeat if you no longer have lifes.
        }

        if (sugar.position.x < 999) // Sugar disappears after a certain amount of time or when the player reaches it.
        {
            // Sugar and special sugar share one timer, so with both out it advances twice per
            // frame and the reset by either clears the other's time too.
            timer = timer + Time.deltaTime;
            if (timer > sugarTime)
            {
                sugar.position = new Vector3(9999, 0, 0);
                timer = 0;
            }
            else if (Mathf.Abs(Player.transform.position.x - sugar.position.x) <= 1 && Mathf.Abs(Player.transform.position.z - sugar.position.z) <= 1)
            {
                sugar.position = new Vector3(9999, 0, 0);
                timer = 0;
            }
        }

        if (spsugar.position.x < 999) // Special sugar disappears after a certain amount of time or when the player reaches it.
        {
            timer = timer + Time.deltaTime;
            if (timer > spTime)
            {
                spsugar.position = new Vector3(9999, 0, 0);
                timer = 0;
            }
            else if (Mathf.Abs(Player.transform.position.x - spsugar.position.x) <= 1 && Mathf.Abs(Player.transform.position.z - spsugar.position.z) <= 1)
            {
                spsugar.position = new Vector3(9999, 0, 0);
                timer = 0;
            }
        }
        T_sugar.text = N_sugar.ToString();
        T_spsugar.text = N_spsugar.ToString();





    }
}

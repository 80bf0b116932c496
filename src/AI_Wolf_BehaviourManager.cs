using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// When the wolf hits the player, the wolf is returned to its initial position.
/// If m_pumpkin is false, one heart is deducted from the life and if m_pumpkin is true, no heart is deducted.
/// </summary>
[RequireComponent(typeof(NavMeshAgent))]

public class AI_Wolf_BehaviourManager : MonoBehaviour  //A class for wolves
{
    public GameController gc;
    public TouchControllerPlay tcp;
    NavMeshAgent agent;
    int behaviorValue;
    public Transform startPoint;
    public Transform p0, p1, p2, p3;
    public Transform Player; // Player Tranform. Let's me get the player's position.
    bool roam = true;
    bool playerLost = false;
    bool playerFound = false;
    int rp;
    public int moveSpeed;
    public int chasingSpeed;
    float timer;

    // Use this for initialization
    void Start()
    {
        gc = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>(); // It get the GameController script to manage the number of lives(if lives = 0, the game ends with game over screen).
        agent = GetComponent<NavMeshAgent>(); // Initializes the NavMeshAgent component found on the wolf.

    }

    // Update is called once per frame
    void Update()
    {

        // The sight check uses a square of 5 on x and z separately, not a circle, so a player at
        // (5, 5) away still counts as seen.
        if (Mathf.Abs(Player.position.x - transform.position.x) <= 5 & Mathf.Abs(Player.position.z - transform.position.z) <= 5) // If less than 5m
        {
            playerLost = false;
            playerFound = true;
            roam = false;
            PlayerFind();
        }

        if (playerFound == true)  // If wolves catch players
        {
            // Losing the player needs 7 on either axis, so between 5 and 7 the wolf keeps its
            // found state without a fresh chase.
            if (Mathf.Abs(Player.position.x - transform.position.x) >= 7 || Mathf.Abs(Player.position.z - transform.position.z) >= 7) // Far more than 7m, wolves will lose the player. Wolf stops for a short time and then returns to move.
            {
                Debug.Log("stop");
                playerLost = true;
                agent.speed = 0;
                // The pause only counts up while the player stays out of range; re-entering within
                // 5 clears playerLost and resumes the chase with the timer not reset.
                timer += Time.deltaTime;
                if (timer >= 10)
                {
                    roam = true;
                    timer = 0;
                }
            }
        }

        // Patrol runs p0, p1, p2, p3, then back to p0; each waypoint counts as reached once the
        // wolf has passed it in the sign pattern checked for that point, so the points must be
        // laid out to match those directions.
        if (roam == true)
        {
            playerFound = false;
            agent.speed = moveSpeed;            
            if (rp == 0)
            {
                agent.SetDestination(p0.position);
                if (p0.position.z - transform.position.z <= 0)
                {
                    if (p0.position.x - transform.position.x <= 0)
                    {
                        rp = 1;
                    }
                }
            }
            
            else if (rp == 1)
            {
                agent.SetDestination(p1.position);
                if (p1.position.z - transform.position.z <= 0)
                {
                    if (p1.position.x - transform.position.x >= 0)
                    {
                        rp = 2;
                    }
                }
            }
            
            else if (rp == 2)
            {
                agent.SetDestination(p2.position);
                if (p2.position.z - transform.position.z >= 0)
                {
                    if (p2.position.x - transform.position.x >= 0)
                    {
                        rp = 3;
                    }
                }
            }
            
            else if (rp == 3)
            {
                agent.SetDestination(p3.position);
                if (p3.position.z - transform.position.z <= 0)
                {
                    if (p3.position.x - transform.position.x <= 0)
                    {
                        rp = 0;
                    }
                }
            }
        }
    }

    void PlayerFind() // If you catch a player, chase the player
    {
        if (playerLost == false)
        {
            // A chase restarts the patrol at p0 when roaming resumes.
            rp = 0;
            agent.speed = chasingSpeed;
            agent.SetDestination(Player.position);
        }
    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player") // If the player runs into a wolf, the position of the wolf is returned to the initial position and one life is lost.
        {
            Debug.Log("Hitplayer");
            // The agent warps the wolf to its start point, and roam is set so the patrol resumes
            // from there.
            agent.Warp(startPoint.position);
            // While the pumpkin power-up is active a hit only resets the wolf and costs no life.
            if (tcp.m_pumpkin == false)
            {
                gc.lifes = gc.lifes - 1; // So gameController knows the player has
                                         // died. This is it's way of reducing the player's life. 
            }
            roam = true;
        }


    }
}

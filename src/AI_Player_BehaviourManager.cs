using UnityEngine;
using UnityEngine.AI;

[RequireComponent(typeof(NavMeshAgent))]


public class AI_Player_BehaviourManager : MonoBehaviour
{

    NavMeshAgent agent;
    int behaviorValue;

    public Transform sugar;
    public Transform SpecialSugar;
    public int NMS;
    public int SMS;

    // Use this for initialization
    void Start()
    {
           agent = GetComponent<NavMeshAgent>(); // Initializes the NavMeshAgent component found on this object.

    }

    // Update is called once per frame
    void Update()
    {
        // Sugar counts as present only while its x is below 999; it is hidden by parking it at x =
        // 9999, so plain sugar always wins over special sugar when both are out.
        if (sugar.position.x < 999)
        {
            agent.speed = NMS;
            agent.SetDestination(sugar.position);
        }
        else if (SpecialSugar.position.x < 999)
        {
            agent.speed = SMS;
            agent.SetDestination(SpecialSugar.position);
            
        }
               else
        {
            // With no sugar out the companion halts, but its last destination is kept.
            agent.speed = 0;
        }
       
    }
}

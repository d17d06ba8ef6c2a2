/*
 * Wanders a NavMeshAgent: whenever it has no path, it picks a random point within 50 units, snaps
 * it to the nearest navmesh spot within 50 and sets that as the destination.
 */
using UnityEngine;

public class bl_RandomBot : MonoBehaviour
{
    NavMeshAgent m_Agent;
    void FixedUpdate()
    {
        if (!Agent.hasPath)
        {
            RandomBot();
        }
    }

    void RandomBot()
    {
        Vector3 r = Random.insideUnitSphere * 50;
        r += transform.position;
        NavMeshHit hit;
        NavMesh.SamplePosition(r, out hit, 50, 1);
        Vector3 target = hit.position;
        Agent.SetDestination(target);
    }

    NavMeshAgent Agent { get { if (m_Agent == null) { m_Agent = GetComponent<NavMeshAgent>(); } return m_Agent; } }
}

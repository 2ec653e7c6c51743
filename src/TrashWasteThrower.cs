/*
 * Plays a ParticleSystem found on this object or its children, and spawns copies of toxicPool at a
 * set point.
 */
using UnityEngine;

public class TrashWasteThrower : MonoBehaviour
{
    ParticleSystem pSystem;
    [SerializeField] GameObject toxicPool;
    [SerializeField] Transform toxicPoolSpawnPoint;



    public void Start()
    {
        pSystem = gameObject.GetComponentInChildren<ParticleSystem>();
    }



    public void TrashWastePlay()
    {
        pSystem.Play();
    }



    public void SpawnToxicPool()
    {
        // Uses the prefab's own local rotation, not the spawn point's rotation.
        Instantiate(toxicPool, toxicPoolSpawnPoint.position, toxicPool.transform.localRotation);
    }

}

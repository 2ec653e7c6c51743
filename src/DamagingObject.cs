/*
 * Holds the damage a hazard deals per hit, 10 for the toxic pool.
 */
using UnityEngine;

public class DamagingObject : MonoBehaviour
{
    public float damageAmount;
}

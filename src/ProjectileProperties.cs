/*
 * Data a projectile carries: colour type, the tag it targets, damage.
 */
using UnityEngine;

public class ProjectileProperties : MonoBehaviour
{
    public EProjectileType type;
    public string targetsTag;
    public float damage;
}

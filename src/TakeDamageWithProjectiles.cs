/*
 * On trigger entry, takes a projectile's damage only when its targetsTag equals this object's tag,
 * then deactivates the projectile. Game over clears canTakeDamage, which stops all further damage.
 */
using UnityEngine;

public class TakeDamageWithProjectiles : MonoBehaviour, IGameOverAffected
{
    public AudioClip damageSFX;
    public bool canTakeDamage = true;
    public string projectilesTag = "Projectile";

    private HealthManagement healthManagementScript;
    private ProjectileProperties collidedProjectileProperties;

    private void Start()
    {
        healthManagementScript = GetComponent<HealthManagement>();
    }
    private void OnTriggerEnter(Collider other)
    {
        if (canTakeDamage == true && other.tag == projectilesTag)
        {
            collidedProjectileProperties = other.gameObject.GetComponent<ProjectileProperties>();

            // A projectile with the right tag but aimed at another tag passes through without
            // damage and stays active.
            if (tag == collidedProjectileProperties.targetsTag)
            {
                healthManagementScript.TakeDamage(collidedProjectileProperties.damage, damageSFX);

                other.gameObject.SetActive(false);
            }
        }
    }

    void IGameOverAffected.OnGameOver()
    {
        canTakeDamage = false;
    }
} 

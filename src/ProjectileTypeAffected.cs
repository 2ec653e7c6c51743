/*
 * Passes projectile hits on to every IProjectileTypeAffected component on this object, but only
 * when the projectile's type equals projectileType. Start caches those components once.
 * OnTriggerEnter then checks the collider's tag and the ProjectileProperties type before calling
 * each cached handler in array order.
 */
using UnityEngine;

public enum EProjectileType
{
    black,
    blue,
    magenta,
};

public class ProjectileTypeAffected : MonoBehaviour
{
    public string projectilesTag = "Projectile";

    public EProjectileType projectileType;
    public AudioClip SFX;

    private ProjectileProperties collidedProjectileProperties;
    private IProjectileTypeAffected[] projectileTypeAffectedScripts;

    private void Start()
    {
        // Collected once, so handlers added after Start are never notified.
        projectileTypeAffectedScripts = gameObject.GetComponents<IProjectileTypeAffected>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == projectilesTag)
        {
            collidedProjectileProperties = other.gameObject.GetComponent<ProjectileProperties>();

            if (collidedProjectileProperties.type == projectileType)
            {
                if (projectileTypeAffectedScripts != null)
                {
                    for (int i = 0; i < projectileTypeAffectedScripts.Length; i++)
                    {
                        projectileTypeAffectedScripts[i].OnTypedProjectileHit();
                    }
                }
            }
        }
    }
}

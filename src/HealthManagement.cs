/*
 * Subtracts each hit from health, plays the given sound unless it is null, and whenever health is
 * then zero or below calls OnGameOver on every IGameOverAffected component of the object.
 */
using UnityEngine;

public class HealthManagement : MonoBehaviour
{
    public float health = 100;

    public void TakeDamage(float damageAmount, AudioClip damageSFX)
    {
        health -= damageAmount;

        if (damageSFX != null)
            AudioSource.PlayClipAtPoint(damageSFX, transform.position);

        if (health <= 0)
        {
            IGameOverAffected[] gameOverAffectedScripts = gameObject.GetComponents<IGameOverAffected>();
            for (int i = 0; i < gameOverAffectedScripts.Length; i++)
            {
                gameOverAffectedScripts[i].OnGameOver();
            }
        }
    }
}

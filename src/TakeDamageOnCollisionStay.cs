/*
 * Damages this object at most once per damageInterval seconds while something with a listed tag
 * keeps touching it, through either a collision or a trigger. Both paths share damageEnabled, so
 * contact through either one starts the cooldown for both, and EnableDamage, scheduled with
 * Invoke, reopens it.
 */
using UnityEngine;
using System.Collections.Generic;

public class TakeDamageOnCollisionStay : MonoBehaviour
{
    public AudioClip damageSFX;
    public List<string> damagingObjectsTags;
    /// <summary>
    /// Seconds between hits; with the default of 1, constant contact deals damage about once per
    /// second.
    /// </summary>
    public float damageInterval = 1;

    private bool damageEnabled;
    private Collider hitObjectCollider;
    private DamagingObject hittingDamagingObject;
    private HealthManagement healthManagementScript;
    private void Start()
    {
        damageEnabled = true;

        healthManagementScript = gameObject.GetComponent<HealthManagement>();
    }

    private void OnCollisionStay(Collision collision)
    {
        hitObjectCollider = collision.collider;

        if (damagingObjectsTags.Contains(hitObjectCollider.tag))
        {
            if (damageEnabled == true)
            {
                // The damage amount comes from the touching object's DamagingObject component, not
                // from this script.
                hittingDamagingObject = hitObjectCollider.gameObject.GetComponent<DamagingObject>();

                healthManagementScript.TakeDamage(hittingDamagingObject.damageAmount, damageSFX);

                damageEnabled = false;

                Invoke("EnableDamage", damageInterval);

            }
        }
    }

    private void OnTriggerStay(Collider collider)
    {
        if (damagingObjectsTags.Contains(collider.tag))
        {
            if (damageEnabled == true)
            {
                hittingDamagingObject = collider.gameObject.GetComponent<DamagingObject>();

                healthManagementScript.TakeDamage(hittingDamagingObject.damageAmount, damageSFX);
                damageEnabled = false;
                Invoke("EnableDamage", damageInterval);
            }
        }
    }

    private void EnableDamage()
    {
        damageEnabled = true;
    }
}

/*
 * Builds a player tagged Player with health, projectile damage and contact damage that share one
 * hurt sound and treat the Toxic tag as harmful; a grey, blue-typed target given a blue material
 * and a hidden door; a lamp; and a thrower whose child nozzle holds the spray and whose private
 * fields reach an inactive toxic pool template and a spawn point. Start is then sent to the
 * objects that need it.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The scene the engine would load, fields set as the inspector would.
public class Scene
{
    public readonly GameObject player = new("Player") { tag = "Player" }, target = new("Target"), door = new("Door"), lamp = new("Lamp"), toxicPool = new("ToxicPool") { tag = "Toxic" };
    public readonly HealthManagement health;
    public readonly MeshRenderer targetRenderer;
    public readonly ParticleSystem spray;
    public readonly TrashWasteThrower trashWasteThrower;

    public Scene()
    {
        var damageSound = new AudioClip { name = "Hurt" };
        health = player.AddComponent<HealthManagement>();
        player.AddComponent<TakeDamageWithProjectiles>().damageSFX = damageSound;
        var contactDamage = player.AddComponent<TakeDamageOnCollisionStay>();
        contactDamage.damageSFX = damageSound;
        contactDamage.damagingObjectsTags = new List<string> { "Toxic" };

        targetRenderer = target.AddComponent<MeshRenderer>();
        targetRenderer.material = new Material { name = "Grey" };
        target.AddComponent<ProjectileTypeAffected>().projectileType = EProjectileType.blue;
        target.AddComponent<ChangeMaterialOnTypedProjectileHit>().newMaterial = new Material { name = "Blue" };
        target.AddComponent<SetObjectsActiveOnTypedProjectileHit>().gameObjects = new[] { door };
        door.SetActive(false);

        lamp.AddComponent<SetActiveAfterSeconds>();

        var thrower = new GameObject("Thrower");
        var nozzle = new GameObject("Nozzle");
        nozzle.transform.SetParent(thrower.transform);
        spray = nozzle.AddComponent<ParticleSystem>();
        toxicPool.SetActive(false);
        toxicPool.AddComponent<Collider>();
        toxicPool.AddComponent<DamagingObject>().damageAmount = 10;
        // With x, z and w zero this is the unit quaternion for a half turn about the y axis; the
        // tests check that a spawned copy keeps y = 1.
        toxicPool.transform.localRotation = new Quaternion { y = 1 };
        var spawnPoint = new GameObject("SpawnPoint");
        spawnPoint.transform.position = new Vector3(2, 0, 3);
        trashWasteThrower = thrower.AddComponent<TrashWasteThrower>();
        // The thrower's fields are non-public instance fields, so reflection needs these flags; a
        // renamed field makes GetField return null and SetValue throw.
        var serializedField = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(TrashWasteThrower).GetField("toxicPool", serializedField).SetValue(trashWasteThrower, toxicPool);
        typeof(TrashWasteThrower).GetField("toxicPoolSpawnPoint", serializedField).SetValue(trashWasteThrower, spawnPoint.transform);

        // The stub never calls Start, so it is sent here after every field is set; the lamp and
        // the pool template get none.
        foreach (var gameObject in new[] { player, target, thrower })
            gameObject.SendMessage("Start");
    }

    public static Collider Projectile(EProjectileType type, string targetsTag, float damage)
    {
        // Each call makes a fresh object, so every projectile's active state can be checked on its
        // own.
        var properties = new GameObject("Projectile") { tag = "Projectile" }.AddComponent<ProjectileProperties>();
        properties.type = type;
        properties.targetsTag = targetsTag;
        properties.damage = damage;
        return properties.gameObject.AddComponent<Collider>();
    }
}

/*
 * Checks the scripts through the stub engine: typed projectile hits, delayed deactivation, contact
 * damage timing and sound, projectile targeting with game over, and the pool spawn. xUnit builds a
 * new Tests object, so a new Scene, per test, but the stub clock and the object list Find searches
 * carry over between tests.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: Time is static, so these run one after another.
public class Tests
{
    readonly Scene scene = new();

    [Fact]
    public void OnlyAProjectileOfTheTargetsColourRunsEveryHandler()
    {
        scene.target.SendMessage("OnTriggerEnter", Scene.Projectile(EProjectileType.magenta, "Target", 0));
        Assert.Equal("Grey", scene.targetRenderer.material.name);
        // Magenta does not match the target's blue type, so neither the material nor the door
        // changes.
        Assert.False(scene.door.activeSelf);

        scene.target.SendMessage("OnTriggerEnter", Scene.Projectile(EProjectileType.blue, "Target", 0));
        Assert.Equal("Blue", scene.targetRenderer.material.name);
        Assert.True(scene.door.activeSelf);
    }

    [Fact]
    public void SetActiveAfterSecsAppliesTheStateOnlyOnceTheDelayHasPassed()
    {
        scene.lamp.GetComponent<SetActiveAfterSeconds>().SetActiveAfterSecs(false, 2);
        Time.Advance(1);
        Assert.True(scene.lamp.activeSelf);
        // The invoke falls due exactly 2 s after the call, and Advance runs entries whose due time
        // equals its end.
        Time.Advance(1);
        Assert.False(scene.lamp.activeSelf);
    }

    [Fact]
    public void ContactDamageWithSoundComesOncePerIntervalAcrossCollisionAndTriggerFromListedTagsOnly()
    {
        var sound = new StringWriter();
        // The stub's PlayClipAtPoint writes to the console, so redirecting it captures the hurt
        // sound.
        System.Console.SetOut(sound);
        var hazard = scene.toxicPool.GetComponent<Collider>();
        // A projectile collider is tagged Projectile, not Toxic, so health stays at 100.
        scene.player.SendMessage("OnTriggerStay", Scene.Projectile(EProjectileType.black, "Player", 10));
        Assert.Equal(100, scene.health.health);
        scene.player.SendMessage("OnCollisionStay", new Collision { collider = hazard });
        scene.player.SendMessage("OnTriggerStay", hazard);
        // Collision and trigger in the same instant cost 10 only once, 100 to 90; a second later
        // another 10 gives 80.
        Assert.Equal(90, scene.health.health);
        Time.Advance(1);
        scene.player.SendMessage("OnTriggerStay", hazard);
        Assert.Equal(80, scene.health.health);
        Assert.Contains("sound Hurt", sound.ToString());
    }

    [Fact]
    public void ProjectilesDamageOnlyTheirTargetsTagAndPassAfterGameOver()
    {
        var projectiles = new[] { "Enemy", "Player", "Player", "Player" }.Select(targetsTag => Scene.Projectile(EProjectileType.black, targetsTag, 60)).ToArray();
        foreach (var projectile in projectiles)
            scene.player.SendMessage("OnTriggerEnter", projectile);
        // The Enemy projectile is ignored, two Player hits of 60 take 100 to 40 then -20, and the
        // third arrives after game over and changes nothing.
        Assert.Equal(-20, scene.health.health);
        // Only consumed projectiles turn inactive: the Enemy one and the one after game over stay
        // active.
        Assert.Equal(new[] { true, false, false, true }, projectiles.Select(projectile => projectile.gameObject.activeSelf));
    }

    [Fact]
    public void TheThrowerSpraysAndSpawnsAToxicPoolCopyAtTheSpawnPoint()
    {
        scene.trashWasteThrower.TrashWastePlay();
        Assert.True(scene.spray.isPlaying);

        scene.trashWasteThrower.SpawnToxicPool();
        var pool = GameObject.Find("ToxicPool(Clone)");
        Assert.Equal("Toxic", pool.tag);
        Assert.Equal(10, pool.GetComponent<DamagingObject>().damageAmount);
        // The expected text follows the stub's Vector3 format, which prints whole numbers without
        // decimals.
        Assert.Equal("(2, 0, 3)", pool.transform.position.ToString());
        Assert.Equal(1, pool.transform.localRotation.y);
    }
}

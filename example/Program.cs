/*
 * Runs the scene through a scripted sequence and prints each result: magenta then blue projectiles
 * hit the blue-typed target, a lamp goes inactive after 2 s as the clock steps by seconds, the
 * thrower sprays and spawns a toxic pool, the player touches it, then 25-damage projectiles hit
 * the player until game over. Engine callbacks are sent with SendMessage, and time passes only
 * through Time.Advance.
 */
using UnityEngine;
using static System.Console;

var scene = new Scene();
foreach (var colour in new[] { EProjectileType.magenta, EProjectileType.blue })
{
    scene.target.SendMessage("OnTriggerEnter", Scene.Projectile(colour, "Target", 0));
    WriteLine($"{colour} projectile hits the blue target: material {scene.targetRenderer.material.name}, door active {scene.door.activeSelf}");
}

scene.lamp.GetComponent<SetActiveAfterSeconds>().SetActiveAfterSecs(false, 2);
for (int second = 1; second <= 2; second++)
{
    Time.Advance(1);
    WriteLine($"lamp set inactive after 2 s, at {second} s: active {scene.lamp.activeSelf}");
}

scene.trashWasteThrower.TrashWastePlay();
scene.trashWasteThrower.SpawnToxicPool();
var pool = GameObject.Find("ToxicPool(Clone)").GetComponent<Collider>();
WriteLine($"trash spray playing {scene.spray.isPlaying}; toxic pool spawned at {pool.transform.position}");

scene.player.SendMessage("OnCollisionStay", new Collision { collider = pool });
WriteLine($"player collides with the pool: health {scene.health.health}");
scene.player.SendMessage("OnTriggerStay", pool);
WriteLine($"and touches it at once: health {scene.health.health}");
Time.Advance(1);
scene.player.SendMessage("OnTriggerStay", pool);
WriteLine($"and 1 s later: health {scene.health.health}");

bool gameOver;
do
{
    // Checked before the hit, so one more projectile is fired after health reaches zero, showing
    // what a hit does after game over.
    gameOver = scene.health.health <= 0;
    var projectile = Scene.Projectile(EProjectileType.black, "Player", 25);
    scene.player.SendMessage("OnTriggerEnter", projectile);
    WriteLine($"{(gameOver ? "game over; " : "")}projectile hits the player: health {scene.health.health}, projectile active {projectile.gameObject.activeSelf}");
} while (!gameOver);

/*
 * On a matching typed projectile hit, sets every object in gameObjects to activeState, which
 * defaults to true.
 */
using UnityEngine;

public class SetObjectsActiveOnTypedProjectileHit : MonoBehaviour, IProjectileTypeAffected
{
    public GameObject[] gameObjects;
    public bool activeState = true;

    void IProjectileTypeAffected.OnTypedProjectileHit()
    {
        for (int i = 0; i < gameObjects.Length; i++)
        {
            gameObjects[i].SetActive(activeState);
        }
    }
}

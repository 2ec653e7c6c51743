/*
 * Stores the requested active state and applies it to this object after the given delay through
 * Invoke.
 */
using UnityEngine;

public class SetActiveAfterSeconds : MonoBehaviour
{
    bool activeStateSet;
    public void SetActiveAfterSecs(bool activeState, float secondsToSet)
    {
        activeStateSet = activeState;
        Invoke("SetActive", secondsToSet);
    }

    private void SetActive()
    {
        gameObject.SetActive(activeStateSet);
    }
}

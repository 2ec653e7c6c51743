using UnityEngine;

public class ChangeMaterialOnTypedProjectileHit : MonoBehaviour, IProjectileTypeAffected
{
    public Material newMaterial;

    private bool hasChangedMaterial;
    private MeshRenderer myMeshRenderer;


    /// <summary>
    /// On start, sets the hasChangedMaterial bool as false. Gets the MeshRenderer
    /// </summary>
    private void Start()
    {
        hasChangedMaterial = false;

        myMeshRenderer = gameObject.GetComponent<MeshRenderer>();
    }

    /// <summary>
    /// Changes the material of the host gameobject with the one selected in "newMaterial",
    ///  but only if hasChangedMaterial is false, and if the myMeshRenderer var has been set.
    /// </summary>
    void IProjectileTypeAffected.OnTypedProjectileHit()
    {
        // Without a MeshRenderer on this object, every hit does nothing rather than throwing. A
        // missing newMaterial clears the renderer's material.
        if (!hasChangedMaterial && myMeshRenderer != null)
        {
            myMeshRenderer.material = newMaterial;
            hasChangedMaterial = true;
        }

    }
}

/// <summary>
/// Single argument-free callback for reacting to a typed projectile hit.
/// </summary>
public interface IProjectileTypeAffected
{
    void OnTypedProjectileHit();
}

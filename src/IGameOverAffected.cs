/// <summary>
/// Called by HealthManagement on each hit leaving health at or below zero.
/// </summary>
public interface IGameOverAffected
{
    void OnGameOver();
}

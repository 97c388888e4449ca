/// <summary>
/// Told by ObjectPooler each time its object is taken from a pool.
/// </summary>
public interface IPooledObject
{
    void OnObjectSpawn();
}

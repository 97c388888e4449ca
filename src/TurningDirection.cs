/// <summary>
/// Names a turn as none, left or right, with None as the default value 0.
/// </summary>
public enum TurningDirection
{
    None,
    Left,
    Right
}

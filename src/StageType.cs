/// <summary>
/// The three stages, as the saved stage index 0, 1 and 2.
/// </summary>
public enum StageType
{
    Stage1 = 0,
    Stage2 = 1,
    Stage3 = 2
}

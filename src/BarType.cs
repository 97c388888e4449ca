/// <summary>
/// Shield bars by their number of cells; GameControl casts the shield upgrade (3 to 9) to it.
/// </summary>
public enum BarType
{
    Cells3 = 3,
    Cells4 = 4,
    Cells5 = 5,
    Cells6 = 6,
    Cells7 = 7,
    Cells8 = 8,
    Cells9 = 9
}

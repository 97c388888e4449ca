/// <summary>
/// The coin formations that CoinSpawner.InitiateStacks registers; a 'd' in the name marks one with a
/// diamond.
/// </summary>
public enum StackType
{
    /// <summary>
    /// Members take the values 0 upward in the order declared, so Triangle3 is 0 and Arrow7 is 8.
    /// Inserting, removing or reordering a member shifts every later value.
    /// </summary>
    Triangle3, Triangle3u, Triangle6, Triangle6u, Triangle9, Triangle9u, Triangle10, Triangle10u,
    Arrow7, Arrow3x1, Arrow1x3, Arrow4x1, Arrow1x4, Rectangle1x1, Rectangle2x1, Rectangle1x2,
    Rectangle1x2r, Rectangle1x2l, Rectangle1x3, Rectangle1x3r, Rectangle1x3l, Rectangle1x4,
    Rectangle1x4r, Rectangle1x4l, Rectangle1x4z, Rectangle1x5, Rectangle1x5z, Rectangle1x5l,
    Rectangle1x5r, Rectangle2x3, Rectangle2x3l, Rectangle2x3r, Rectangle2x4, Rectangle2x4r,
    Rectangle2x4l, Rectangle2x4z, Rectangle2x5, Rectangle2x5r, Rectangle2x5l, Rectangle2x6,
    Rectangle2x6r, Rectangle2x6l, Rectangle3x5, Rectangle3x5l, Rectangle3x5r, Square2x2,
    Square3x3H7, Square3x3Z7, Square3x3e, Square3x3, Square3x3d, Square4x4, Square4x4e, Square4x4d,
    Rhombus4, Rhombus8, Rhombus8s, Rhombus9, Rhombus12, Rhombus12d, Rhombus14, Rhombus16,
    /// <summary>
    /// Ring12 is declared before Ring11, so Ring11 has the larger value and the value order here
    /// does not follow the ring number.
    /// </summary>
    Rhombus25, Rhombus16d, Ring5, Ring6, Ring6d, Ring7, Ring8, Ring8d, Ring9, Ring10, Ring12,
    Ring11, Ring10e, Ring10d, Ring13, Ring14, Ring15, Ring15d, Ring16, Ring17, Ring12big,
    Ring15big, Ring16big, Ring17big, Ring18big, Ring19big, Ring20big, Ring20dbig, Ring21big,
    StarX8, StarX9, StarX11, Star11, Star12, Star13
}

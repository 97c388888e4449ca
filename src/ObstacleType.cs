/// <summary>
/// Every obstacle the spawn table names. The object pools are named after these.
/// </summary>
public enum ObstacleType
{
    /// <summary>
    /// Each name is a base, a number and sometimes L or R; Scenes.Pools strips the number and the
    /// letter and parses the base, ignoring case, as an ObstacleClass, e.g. Satelit4R as Satelit.
    /// </summary>
    Balloon1, Balloon2, Balloon3, Balloon4, Lantern1, Lantern2, Lantern3, Lantern4, Lantern5,
    Lantern6, Kite1L, Kite1R, Kite2L, Kite2R, Kite3L, Kite3R, Kite4L, Kite4R, Drone1, Drone2,
    Drone3, Drone4, HotAirBalloon1, HotAirBalloon2, HotAirBalloon3, HotAirBalloon4, HotAirBalloon5,
    HotAirBalloon6, Zeppelin1L, Zeppelin1R, Zeppelin2L, Zeppelin2R, Zeppelin3L, Zeppelin3R,
    Aeroplane1L, Aeroplane1R, Aeroplane2L, Aeroplane2R, Aeroplane3L, Aeroplane3R, Aeroplane4L,
    Aeroplane4R, Helicopter1L, Helicopter1R, Helicopter2L, Helicopter2R, Helicopter3L,
    Helicopter3R, Helicopter4L, Helicopter4R, Meteorit1, Meteorit2, Meteorit3, Meteorit4,
    Meteorit5, Meteorit6, Satelit1L, Satelit1R, Satelit2L, Satelit2R, Satelit3L, Satelit3R,
    /// <summary>
    /// BlackHole1 to BlackHole3 parse to ObstacleClass.blackhole and so get the square collider.
    /// </summary>
    Satelit4L, Satelit4R, UFO1, UFO2, UFO3, UFO4, UFO5, BlackHole1, BlackHole2, BlackHole3,
    Helicopter5L, Helicopter5R
}

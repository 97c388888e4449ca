/*
 * Holds a run's coin, particle and distance counts as plain fields.
 */
using UnityEngine;

public class GameStats
{
    public int collectedCoins;
    public int collectedParticle;
    public int distance;
}

/*
 * Checks the spawn table and the timed spawners. Climbing past a table rule spawns obstacles and
 * coins ahead of the rocket, and rules fire only within their height bands. Coin formations place
 * every piece, the fuel, shield, drone and meteor spawners follow their timers, and the pooler
 * recycles copies in order. FlyWithTheSpawnTable loads a quiet stage, then gives GameControl its
 * table spawner back, so only the table spawns.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnTests : GameTest
{
    /// <summary>
    /// Counts active balloons of all four kinds.
    /// </summary>
    static int Balloons { get { return InPlay("Balloon1") + InPlay("Balloon2") + InPlay("Balloon3") + InPlay("Balloon4"); } }

    /// <summary>Puts the rocket, and the camera that follows it, at a height and lets GameControl see it change.</summary>
    static void ClimbTo(int height)
    {
        Rocket.transform.position = new Vector3(0, height - 2);
        GameObject.Find("CameraRig").transform.position = new Vector3(0, height + 1);
        EngineHost.RunFrames(2);
    }

    void FlyWithTheSpawnTable(string scene)
    {
        Load(scene, quiet: true);
        // The quiet Load clears the spawner, so restoring it turns table spawning back on alone.
        GameControl.instance.spawner = GameObject.Find("Spawner");
    }

    [Fact]
    public void PassingARuleOfTheTableSpawnsObstaclesAndCoinsAheadOfTheRocket()
    {
        FlyWithTheSpawnTable("Stage1");
        // At height 9, one balloon is expected 7.5 to 11.5 above the rocket, rising slowly; at 15,
        // a coin is expected near y 30.
        ClimbTo(9);
        Assert.Equal(1, Balloons);
        GameObject balloon = EngineHost.Objects.First(o => o.activeInHierarchy && o.name.StartsWith("Balloon"));
        Assert.InRange(balloon.transform.position.y - Rocket.height, 7.5f, 11.5f);
        Assert.InRange(balloon.GetComponent<Rigidbody2D>().velocity.y, 0.5f, 3f);

        ClimbTo(15);
        Assert.Equal(1, InPlay("Coin"));
        Assert.InRange(GameObject.Find("Coin(Clone)").transform.position.y, 30f, 31f);
    }

    [Fact]
    public void RulesFireOnlyInsideTheirBands()
    {
        FlyWithTheSpawnTable("Stage1");
        // No balloon is expected at 108, then one more at each of 104, 90 and 93.
        ClimbTo(108);
        Assert.Equal(0, Balloons);
        ClimbTo(104);
        Assert.Equal(1, Balloons);
        ClimbTo(90);
        Assert.Equal(2, Balloons);
        Assert.True(InPlay("Coin") > 0);
        ClimbTo(93);
        Assert.Equal(3, Balloons);

        // Stage3 has its own table, where height 7 spawns one meteor of any of six kinds.
        PlayerPrefs.SetInt("CurrentStage", 2);
        FlyWithTheSpawnTable("Stage3");
        ClimbTo(7);
        Assert.Equal(1, Enumerable.Range(1, 6).Sum(i => InPlay("Meteorit" + i)));
    }

    [Fact]
    public void FormationsSpawnEveryPieceOfTheirShapeAndTheirDiamond()
    {
        FlyWithTheSpawnTable("Stage1");
        var coins = Object.FindObjectOfType<CoinSpawner>();
        // Ring8d places 8 coins and a diamond, Triangle10 adds 10 and Rhombus14 adds 14, giving
        // totals 8, 18 and 32; the first argument, -1, becomes the diamond's vertical velocity.
        coins.SpawnCoins(-1, 15, StackType.Ring8d);
        Assert.Equal(8, InPlay("Coin"));
        Assert.Equal(1, InPlay("Diamond"));
        coins.SpawnCoins(-1, 15, new[] { StackType.Triangle10 });
        Assert.Equal(18, InPlay("Coin"));
        coins.SpawnCoins(-1, 15, StackType.Rhombus14);
        Assert.Equal(32, InPlay("Coin"));
        Assert.Equal(-1, GameObject.Find("Diamond(Clone)").GetComponent<Rigidbody2D>().velocity.y);
    }

    static int Spawned(string pool)
    {
        // Counts only copies moved off the origin, which the test treats as spawned.
        return EngineHost.Objects.Count(o => o.name == pool + "(Clone)" && o.transform.position != Vector3.zero);
    }

    [Fact]
    public void FuelShieldsDronesAndMeteorsSpawnOnTheirTimes()
    {
        // A normal load keeps the four timed spawners, and clearing the table spawner leaves only
        // them. By 0.1 s a drone and a meteor are expected, one fuel by 1.2 s and two by 3.2 s.
        // The first shield comes between 3.2 and 5.2 s, and a second drone by 7.2 s.
        Load("Stage1");
        GameControl.instance.spawner = null;
        Run("wait 0.1");
        Assert.Equal(1, Spawned("Drone"));
        Assert.Equal(1, Spawned("Meteor"));
        Assert.NotEqual(Vector2.zero, GameObject.Find("Drone(Clone)").GetComponent<Rigidbody2D>().velocity);
        Run("wait 1.1");
        Assert.Equal(1, Spawned("Fuel"));
        Run("wait 2");
        Assert.Equal(2, Spawned("Fuel"));
        Assert.Equal(0, Spawned("Shield"));
        Run("wait 2");
        Assert.Equal(1, Spawned("Shield"));
        Assert.InRange(EngineHost.Objects.First(o => o.name == "Shield(Clone)" && o.transform.position != Vector3.zero).GetComponent<Rigidbody2D>().velocity.y, -1f, -0.2f);
        Run("wait 2");
        Assert.Equal(2, Spawned("Drone"));
    }

    [Fact]
    public void ObjectPoolerHandsOutTheLongestWaitingCopy()
    {
        Load("Stage1", quiet: true);
        var pooler = ObjectPooler.Instance;
        // The Fuel pool is expected to hand out three copies in turn, so the fourth request
        // returns the first again; an unknown tag returns null and logs.
        GameObject first = pooler.SpawnFromPool("Fuel", new Vector3(1, 2), Quaternion.identity);
        Assert.True(first.activeSelf);
        Assert.Equal(new Vector3(1, 2), first.transform.position);
        GameObject second = pooler.SpawnFromPool("Fuel", Vector3.zero, Quaternion.identity);
        pooler.SpawnFromPool("Fuel", Vector3.zero, Quaternion.identity);
        Assert.NotSame(first, second);
        Assert.Same(first, pooler.SpawnFromPool("Fuel", Vector3.zero, Quaternion.identity));
        Assert.Null(pooler.SpawnFromPool("Nothing", Vector3.zero, Quaternion.identity));
        Assert.Contains("Pool with tag Nothing doesn't exist.", log.ToString());
    }
}

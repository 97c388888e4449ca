/*
 * Holds fixed lab-upgrade tables and gives, for each of five lab upgrades, the value and price at
 * the level that SaveManager.instance reports. Every getter reads the saved level again on each
 * access, so results follow level changes without a cache, and nothing here writes a level. Value
 * tables hold 11 entries (levels 0 to 10) and the max getters return Length - 1. Each cost table
 * holds only 10 entries, so the cost read at level L is the price of reaching L + 1 and exists
 * only below the top level. The crate table puts the current stage before the lab level.
 */
using System.Collections.Generic;
using UnityEngine;

//controls(Upgrade class) ending with "Upgrade" controls in-game passive computer upgrades. On the other hand classes ending with "LabUpgrade" controls lab upgrades.
//LabUpgrade.cs
public static class LabUpgrade
{
    /// <summary>
    /// Spawn time falls by 0.9 per level, from 19.5 at level 0 to 10.5 at level 10, and both
    /// getters below use the same saved shield radar level.
    /// </summary>
    public static class ShieldRadarLabUpgrade
    {
        public static float currentSpawningTimeUpgrade
        {
            get
            {
                return spawningTime[SaveManager
                    .instance.GetShieldRadarLabLvl()];
            }
        }

        /// <summary>
        /// Returns the highest valid level index, which is 10, not the number of entries.
        /// </summary>
        public static int maxShieldRadarLabUpgrade
        {
            get
            {
                return spawningTime.Length - 1;
            }
        }
        /// <summary>
        /// Price of the next level. At level 3 this reads shieldRadarLabUpgradeCosts[3], which is
        /// 50.
        /// </summary>
        public static int shieldUpgradeCost
        {
            get
            {
                return shieldRadarLabUpgradeCosts[SaveManager
                    .instance.GetShieldRadarLabLvl()];

            }
        }

        public static float[] spawningTime = new float[]

        {
            19.5f, 18.6f, 17.7f, 16.8f, 15.9f, 15, 14.1f, 13.2f, 12.3f, 11.4f, 10.5f
        };

        public static int[] shieldRadarLabUpgradeCosts = new int[]

        {
            10, 20, 35, 50, 70, 90, 115, 140, 170, 200
        };
    }
    /// <summary>
    /// Both fuel radar tables hold the same values, 1 down to 0.5 in steps of 0.05, and are read
    /// with the same saved fuel radar level. While the tables stay unchanged, the two current
    /// getters return equal numbers.
    /// </summary>
    public static class FuelRadarLabUpgrade
    {
        
        public static float currentSpawningTimeUpgrade
        {
            get
            {
                return spawningTime[SaveManager
                    .instance.GetFuelRadarLabLvl()];
            }
        }

        public static float currentSpawningTimeStepUpgrade
        {
            get
            {
                return spawningTimeStep[SaveManager
                    .instance.GetFuelRadarLabLvl()];
            }
        }

        public static int maxFuelRadarLabUpgrade
        {
            get
            {
                return spawningTime.Length - 1;
            }
        }
        public static int fuelUpgradeCost
        {
            get
            {
                return fuelRadarLabUpgradeCosts[SaveManager
                    .instance.GetFuelRadarLabLvl()];

            }
        }

        // List of spawn times
        public static float[] spawningTime = new float[]

        {
            1f, 0.95f, 0.9f, 0.85f, 0.8f, 0.75f, 0.7f, 0.65f, 0.6f, 0.55f, 0.5f
        };
        public static float[] spawningTimeStep = new float[]

        {
            1f, 0.95f, 0.9f, 0.85f, 0.8f, 0.75f, 0.7f, 0.65f, 0.6f, 0.55f, 0.5f
        };

        public static int[] fuelRadarLabUpgradeCosts = new int[]

        {
            10, 20, 35, 50, 70, 90, 115, 140, 170, 200
        };
    }
    /// <summary>
    /// Recharge time depends on both the current stage and the crate radar lab level, but the price
    /// depends only on the lab level.
    /// </summary>
    public static class CrateRadarLabUpgrade
	{
        /// <summary>
        /// Indexes the stage row first and then the lab level. For example, stage 1 at lab level 2
        /// gives 420.
        /// </summary>
        public static int currentRechargeTimeUpgrade
        {
            get
            {
                return rechargeTime[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetCrateRadarLabLvl()];
            }
        }

        /// <summary>
        /// Measured on the current stage's row. All three rows hold 11 entries, so this is 10 for
        /// every stage.
        /// </summary>
        public static int maxRechargeTimeLabUpgrade
        {
            get
            {
                return rechargeTime[SaveManager.instance.GetCurrentStage()].Length - 1;
            }
        }
        /// <summary>
        /// Uses one cost list for all stages, indexed only by the lab level.
        /// </summary>
        public static int crateUpgradeCost
        {
            get
            {
                return crateRadarLabUpgradeCosts[SaveManager
                    .instance.GetCrateRadarLabLvl()];

            }
        }

		// List of recharge times
		public static int[][] rechargeTime = new int[][]

		{
            new int[] {180, 170, 160, 150, 140, 130, 120, 110, 100, 90, 80},
            new int[] {480, 450, 420, 390, 360, 330, 300, 270, 240, 210, 180},
            new int[] {1440, 1350, 1260, 1170, 1080, 990, 900, 810, 720, 630, 540}

		};

        public static int[] crateRadarLabUpgradeCosts = new int[]

        {
            10, 20, 35, 50, 70, 90, 115, 140, 170, 200
        };

	}
    /// <summary>
    /// The multiplier rises by 0.1 per level, from 1 at level 0 to 2 at level 10. For example,
    /// level 4 gives 1.4.
    /// </summary>
    public static class CoinPowerLabUpgrade
	{
        public static float currentCoinPowerUpgrade
        {
            get
            {
                return coinPower[SaveManager
                    .instance.GetCoinLabLvl()];
            }
        }

        public static int maxCoinPowerLabUpgrade
        {
            get
            {
                return coinPower.Length - 1;

            }
        }
        public static int coinPowerUpgradeCost
        {
            get
            {
                return coinPowerLabUpgradeCosts[SaveManager
                    .instance.GetCoinLabLvl()];

            }
        }

        // List of coin multipliers
        public static float[] coinPower = new float[]

        {
            1f, 1.1f, 1.2f, 1.3f, 1.4f ,1.5f, 1.6f, 1.7f, 1.8f, 1.9f, 2f
        };

        public static int[] coinPowerLabUpgradeCosts = new int[]

        {
            10, 20, 35, 50, 70, 90, 115, 140, 170, 200
        };

    }

    /// <summary>
    /// Integer values that rise by 1 per level, from 20 at level 0 to 30 at level 10.
    /// </summary>
    public static class FuelPowerLabUpgrade
    {
        public static int currentFuelPowerUpgrade
        {
            get
            {
                return fuelPower[SaveManager
                    .instance.GetFuelLabLvl()];
            }
        }

        public static int maxFuelPowerLabUpgrade
        {
            get
            {
                return fuelPower.Length - 1;

            }
        }
        public static int fuelPowerUpgradeCost
        {
            get
            {
                return fuelPowerLabUpgradeCosts[SaveManager
                    .instance.GetFuelLabLvl()];

            }
        }

        public static int[] fuelPower = new int[]

        {
            20, 21, 22, 23, 24 ,25, 26, 27, 28, 29, 30
        };

        public static int[] fuelPowerLabUpgradeCosts = new int[]

        {
            10, 20, 35, 50, 70, 90, 115, 140, 170, 200
        };
    }
}

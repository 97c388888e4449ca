/*
 * Looks up per-stage computer upgrade values and prices in jagged tables, indexed first by
 * SaveManager.instance.GetCurrentStage() and then by that stage's saved level for the upgrade.
 * Stage rows hold 5, 6 and 7 levels, so the number of levels grows with the stage. All tables of
 * one upgrade share row lengths, so one level index fits all of them. Unlike the lab tables, the
 * max getters return the row Length, which is a count of levels. Cost tables start with 0 and are
 * read at level + 1, so each cost is the price of the next level and exists only while the level
 * is below Length - 1.
 */
using UnityEngine;

public static class Upgrade
{
    /// <summary>
    /// Example: stage index 1 at engine level 2 gives a max speed of 6.4, a min speed of 5.1 and an
    /// acceleration of 0.11.
    /// </summary>
    public static class EngineUpgrade
    {
        //Current Speed Upgrade
        public static float currentMaxSpeedUpgrade
        {
            get
            {
                return maxSpeed[SaveManager.instance.GetCurrentStage()][SaveManager.instance.GetEngineLvl(SaveManager.instance.GetCurrentStage())];
            }
        }
        /// <summary>
        /// Uses the same stage and engine level as the max speed. At every pair min speed stays
        /// below max speed, for example 4 against 5 at stage 0, level 0.
        /// </summary>
        public static float currentMinSpeedUpgrade
        {
            get
            {
                return minSpeed[SaveManager.instance.GetCurrentStage()][SaveManager.instance.GetEngineLvl(SaveManager.instance.GetCurrentStage())];
            }
        }
        public static float currentAccelerationUpgrade
        {
            get
            {
                return acceleration[SaveManager
                     .instance.GetCurrentStage()][SaveManager
                     .instance.GetEngineLvl(SaveManager
                     .instance.GetCurrentStage())];
            }
        }
        /// <summary>
        /// The deceleration rows are created with lengths only, so this returns 0 at every stage
        /// and level as long as the rows keep their default values.
        /// </summary>
        public static float currentDecelerationUpgrade
        {
            get
            {
                return deceleration[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetEngineLvl(SaveManager
                    .instance.GetCurrentStage())];
            }
        }
        /// <summary>
        /// Counts the levels in the current stage's maxSpeed row (5, 6 or 7), so the highest level
        /// index is one less.
        /// </summary>
        public static int maxEngineUpgrade
        {
            get
            {
                return maxSpeed[SaveManager.instance.GetCurrentStage()].Length;
            }
        }

        /// <summary>
        /// Reads one slot past the current level. At stage 0, level 1 it returns
        /// engineUpgradeCosts[0][2], which is 360, the price of level 2. At the top level the index
        /// equals the row length, so this is read only while the level is below maxEngineUpgrade -
        /// 1.
        /// </summary>
        public static int engineUpgradeCost
        {
            get
            {
                return engineUpgradeCosts[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetEngineLvl(SaveManager.instance.GetCurrentStage()) + 1];

            }
        }

        //Array of speed given by engine

        public static float[][] maxSpeed = new float[][]

        {
            new float[] {5f, 5.4f, 5.8f, 6.2f, 6.6f}, //1st stage(5)
            new float[] {5.6f, 6f, 6.4f, 6.8f, 7.25f, 7.7f},//2nd stage(5+1)
            new float[] {6.2f, 6.6f, 7f, 7.45f, 7.9f, 8.4f, 8.9f}//3rd stage(5+2)

        };
        public static float[][] minSpeed = new float[][]

        {
            new float[] {4f, 4.25f, 4.5f, 4.75f, 5f}, //1st stage(5)
            new float[] {4.6f, 4.85f, 5.1f, 5.35f, 5.6f, 5.9f},//2nd stage(5+1)
            new float[] {5.2f, 5.45f, 5.7f, 5.95f, 6.2f, 6.45f, 6.7f}//3rd stage(5+2)

        };
        /// <summary>
        /// Acceleration rises by 0.01 per level, and each stage's row starts 0.01 higher than the
        /// row before it.
        /// </summary>
        public static float[][] acceleration = new float[][]

        {
            new float[] {0.08f, 0.09f, 0.10f, 0.11f, 0.12f}, //1st stage(5)
            new float[] {0.09f, 0.10f, 0.11f, 0.12f, 0.13f, 0.14f},//2nd stage(5+1)
            new float[] {0.1f, 0.11f, 0.12f, 0.13f, 0.14f, 0.15f, 0.16f}//3rd stage(5+2)

        };
        /// <summary>
        /// Rows are sized 5, 6 and 7 to match the other engine rows, so the shared level index
        /// stays in range.
        /// </summary>
        public static float[][] deceleration = new float[][]

		{
            new float[5], //1st stage(5)
			new float[6],//2nd stage(5+1)
			new float[7]//3rd stage(5+2)

		};
        /// <summary>
        /// Index 0 is never reached by the level + 1 read for any level of 0 or more. Prices rise
        /// steeply, for example from 2650 at the top of stage 0 to 20950 for level 4 of stage 1.
        /// </summary>
        public static int[][] engineUpgradeCosts = new int[][]

        {
            new int[] {0, 110, 360, 980, 2650}, //1st stage(5)
            new int[] {0, 1050, 3140, 8160, 20950, 46700},//2nd stage(5+1)
            new int[] {0, 10450, 24500, 69200, 146900, 287400, 475200}//3rd stage(5+2)

        };
    }

    /// <summary>
    /// Fuel rises by 10 per level, and each stage starts 5 higher than the one before. For example,
    /// stage 2, level 6 gives 100.
    /// </summary>
    public static class FuelUpgrade
    {
        public static float currentFuelUpgrade
        {
            get
            {
                return fuel[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetFuelLvl(SaveManager.instance.GetCurrentStage())];
            }
        }

        public static int maxFuelUpgrade
        {
            get
            {
                return fuel[SaveManager.instance.GetCurrentStage()].Length;
            }
        }
        /// <summary>
        /// At stage 0, level 0 this gives fuelUpgradeCosts[0][1], which is 120, the price of level
        /// 1.
        /// </summary>
        public static int fuelUpgradeCost
        {
            get
            {
                return fuelUpgradeCosts[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetFuelLvl(SaveManager.instance.GetCurrentStage()) + 1];

            }
        }

        //Array

        public static float[][] fuel = new float[][]

        {
            new float[] {30f, 40f, 50f, 60f, 70f}, //1st stage(5)
            new float[] {35f, 45f, 55f, 65f, 75f, 85f},//2nd stage(5+1)
            new float[] {40f, 50f, 60f, 70f, 80f, 90f, 100f}//3rd stage(5+2)

        };
        public static int[][] fuelUpgradeCosts = new int[][]

        {
            new int[] {0, 120, 380, 1050, 2790}, //1st stage(5)
            new int[] {0, 1130, 3290, 8340, 22170, 49380},//2nd stage(5+1)
            new int[] {0, 10890, 26280, 70460, 148350, 290150, 489590}//3rd stage(5+2)

        };

    }

    /// <summary>
    /// Radius and force are read with the same saved magnet level. maxMagnetUpgrade measures only
    /// magnetRadius, whose row lengths match those of magnetForce.
    /// </summary>
    public static class MagnetUpgrade
    {
        public static float currentMagnetRadiusUpgrade
        {
            get
            {
                return magnetRadius[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetMagnetLvl(SaveManager.instance.GetCurrentStage())];
            }
        }
        /// <summary>
        /// Each force entry is ten times the radius at the same stage and level, for example 2.8
        /// and 28 at stage 0, level 3.
        /// </summary>
        public static float currentMagnetForceUpgrade
        {
            get
            {
                return magnetForce[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetMagnetLvl(SaveManager.instance.GetCurrentStage())];
            }
        }

        public static int maxMagnetUpgrade
        {
            get
            {
                return magnetRadius[SaveManager.instance.GetCurrentStage()].Length;
            }
        }
        /// <summary>
        /// At stage 1, level 0 this gives magnetUpgradeCosts[1][1], which is 890.
        /// </summary>
        public static int magnetUpgradeCost
        {
            get
            {
                return magnetUpgradeCosts[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetMagnetLvl(SaveManager.instance.GetCurrentStage()) + 1];

            }
        }

        //Array

        public static float[][] magnetRadius = new float[][]

        {
            new float[] {2.2f, 2.4f, 2.6f, 2.8f, 3f}, //1st stage(5)
            new float[] {2.5f, 2.7f, 2.9f, 3.1f, 3.3f, 3.5f},//2nd stage(5+1)
            new float[] {3f, 3.2f, 3.4f, 3.6f, 3.8f, 4f, 4.2f}//3rd stage(5+2)

        };

        public static float[][] magnetForce = new float[][]

        {
            new float[] {22f, 24f, 26f, 28f, 30f}, //1st stage(5)
            new float[] {25f, 27f, 29f, 31f, 33f, 35f},//2nd stage(5+1)
            new float[] {30f, 32f, 34f, 36f, 38f, 40f, 42f}//3rd stage(5+2)

        };
        public static int[][] magnetUpgradeCosts = new int[][]

        {
            new int[] {0, 80, 290, 850, 2370}, //1st stage(5)
            new int[] {0, 890, 2750, 7630, 18920, 42540},//2nd stage(5+1)
            new int[] {0, 9150, 21670, 64290, 141630, 263240, 438190}//3rd stage(5+2)

        };
    }
    /// <summary>
    /// Each stage's shield row starts at 3 and adds 1 per level, so the stages differ only in how
    /// many levels they have, with a top value of 7, 8 or 9.
    /// </summary>
    public static class ShieldUpgrade
    {
        public static int currentShieldUpgrade
        {
            get
            {
                return shield[SaveManager.instance.GetCurrentStage()][SaveManager
                    .instance.GetShieldLvl(SaveManager.instance.GetCurrentStage())];
            }
        }

        public static int maxShieldUpgrade
        {
            get
            {
                return shield[SaveManager.instance.GetCurrentStage()].Length;
            }
        }
        /// <summary>
        /// At stage 2, level 0 this gives shieldUpgradeCosts[2][1], which is 9620, the price of the
        /// second level.
        /// </summary>
        public static int shieldUpgradeCost
        {
            get
            {
                return shieldUpgradeCosts[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetShieldLvl(SaveManager.instance.GetCurrentStage()) + 1];

            }
        }

        //Array

        public static int[][] shield = new int[][]

        {
            new int[] {3, 4, 5, 6, 7}, //1st stage(5)
            new int[] {3, 4, 5, 6, 7, 8},//2nd stage(5+1)
            new int[] {3, 4, 5, 6, 7, 8, 9}//3rd stage(5+2)

        };
        public static int[][] shieldUpgradeCosts = new int[][]

        {
            new int[] {0, 90, 310, 890, 2480}, //1st stage(5)
            new int[] {0, 970, 2930, 7860, 19480, 44190},//2nd stage(5+1)
            new int[] {0, 9620, 23130, 66540, 144610, 279170, 452330}//3rd stage(5+2)

        };
    }

    /// <summary>
    /// Reads three tables with the saved controls level. The acceleration and deceleration tables
    /// hold identical values that rise by 1 per level from 5, 6 or 7.
    /// </summary>
    public static class ControlsUpgrade
    {
        public static float currentAccelerationUpgrade
        {
            get
            {
                return acceleration[SaveManager
                     .instance.GetCurrentStage()][SaveManager
                     .instance.GetControlsLvl(SaveManager.instance.GetCurrentStage())];
            }
        }

        public static float currentDecelerationUpgrade
        {
            get
            {
                return deceleration[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetControlsLvl(SaveManager.instance.GetCurrentStage())];
            }
        }

        /// <summary>
        /// Returns the maxTurningSpeed entry, for example 4 at stage 1, level 3.
        /// </summary>
        public static float currentMaxSpeedUpgrade
        {
            get
            {
                return maxTurningSpeed[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetControlsLvl(SaveManager.instance.GetCurrentStage())];
            }
        }

        /// <summary>
        /// Takes the level count from the acceleration row, which has the same length as the other
        /// controls rows for that stage.
        /// </summary>
        public static int maxControlsUpgrade
        {
            get
            {
                return acceleration[SaveManager.instance.GetCurrentStage()].Length;
            }
        }
        /// <summary>
        /// At stage 1, level 4 this gives controlsUpgradeCosts[1][5], which is 45230, the price of
        /// the last level of that stage.
        /// </summary>
        public static int controlsUpgradeCost
        {
            get
            {
                return controlsUpgradeCosts[SaveManager
                    .instance.GetCurrentStage()][SaveManager
                    .instance.GetControlsLvl(SaveManager.instance.GetCurrentStage()) + 1];

            }
        }

        //Array

        public static float[][] acceleration = new float[][]

        {
            new float[] {5, 6, 7, 8, 9}, //1st stage(5)
            new float[] {6, 7, 8, 9, 10, 11},//2nd stage(5+1)
            new float[] {7, 8, 9, 10, 11, 12, 13}//3rd stage(5+2)

        };

        public static float[][] deceleration = new float[][]

        {
            new float[] {5, 6, 7, 8, 9}, //1st stage(5)
            new float[] {6, 7, 8, 9, 10, 11},//2nd stage(5+1)
            new float[] {7, 8, 9, 10, 11, 12, 13}//3rd stage(5+2)

        };
        /// <summary>
        /// Turning speed rises by 0.2 per level, and each stage's row starts 0.4 above the one
        /// before.
        /// </summary>
        public static float[][] maxTurningSpeed = new float[][]

		{
            new float[] {3, 3.2f, 3.4f, 3.6f, 3.8f}, //1st stage(5)
            new float[] {3.4f, 3.6f, 3.8f, 4f, 4.2f, 4.4f},//2nd stage(5+1)
            new float[] {3.8f, 4f, 4.2f, 4.4f, 4.6f, 4.8f, 5f}//3rd stage(5+2)

		};
        public static int[][] controlsUpgradeCosts = new int[][]

        {
            new int[] {0, 100, 340, 950, 2570}, //1st stage(5)
            new int[] {0, 1020, 3080, 8110, 20390, 45230},//2nd stage(5+1)
            new int[] {0, 10130, 23940, 68130, 143140, 281520, 462500}//3rd stage(5+2)

        };

    }

}

/// <summary>
/// Holds per-stage unlock goals and their display labels for three kinds of achievement: distance,
/// coins and diamonds. Each nested class pairs a number array with a label array of the same
/// length. Its current properties index both arrays by the stage from
/// SaveManager.instance.GetCurrentStage(). For example, stage 1 gives 10000 with "REACH 10K
/// METERS".
/// </summary>
public static class Achievement 
{
	public static class DistanceAchievement
	{
		/// <summary>
		/// Entries line up by index with the labels below, and stage 0 has a zero goal with an
		/// empty label; a stage outside 0 to 2 would throw an index exception.
		/// </summary>
		public static int[] distanceToUnlock = {0, 10000, 60000};
		public static string[] distanceLabel = {string.Empty, "REACH 10K METERS", "REACH 60K METERS"};

		public static int currentDistanceToUnlock {
			get { return distanceToUnlock [SaveManager.instance.GetCurrentStage ()]; }
		}
		public static string currentDistanceLabel {
			get { return distanceLabel [SaveManager.instance.GetCurrentStage ()]; }
		}
	}

	public static class CoinsAchievement
	{
		public static int[] coinsToUnlock = {0, 15000, 150000};
		public static string[] coinsLabel = {string.Empty, "EARN 15K COINS IN TOTAL", "EARN 150K COINS IN TOTAL"};

		public static int currentCoinsToUnlock {
			get { return coinsToUnlock [SaveManager.instance.GetCurrentStage ()]; }
		}
		public static string currentCoinsLabel {
			get { return coinsLabel [SaveManager.instance.GetCurrentStage ()]; }
		}
	}

	public static class DiamondsAchievement
	{
		public static int[] diamondsToUnlock = {0, 50, 500};
		public static string[] diamondsLabel = {string.Empty, "PAY 50 DIAMONDS", "PAY 500 DIAMONDS"};

		/// <summary>
		/// Stage 2 returns 500 here.
		/// </summary>
		public static int currentDiamondsToUnlock {
			get { return diamondsToUnlock [SaveManager.instance.GetCurrentStage ()]; }
		}
		public static string currentDiamondsLabel {
			get { return diamondsLabel [SaveManager.instance.GetCurrentStage ()]; }
		}
	}
}

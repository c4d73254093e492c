/*
 * Checks timed buffs and mission steps. Buff counters are seeded before StartGame, and a hired
 * worker's pace is measured with the move buff on and again after two 60 s waits have run it out.
 * The ratio of the two paces checks the speed bonus. The mission test feeds each setter values out
 * of order.
 */
using UnityEngine;
using Xunit;

namespace Mine.Tests
{
	public class BuffTests : GameTest
	{
		// Distance a walking worker covers in 0.2 s (a walk that ends within the span is not counted).
		float Pace(Worker worker)
		{
			for (int i = 0; i < 100; i++)
			{
				int step = worker.iWorkerStep;
				float x = worker.t_Worker.localPosition.x;
				Run("wait 0.2");
				// A sample counts only if the worker is in step 0 or 2 and still in the same step
				// after the wait. After 100 tries the method gives up with 0.
				if ((step == 0 || step == 2) && worker.iWorkerStep == step) return System.Math.Abs(worker.t_Worker.localPosition.x - x);
			}
			return 0f;
		}

		[Fact]
		public void MoveBuffCountsDownEveryMinuteAndSpeedsWorkersWhileItRuns()
		{
			UIItemManager.ITEM_MOVE_SPEEDUP = 2;
			UIItemManager.ITEM_COL_VALUEUP = 3;
			UIItemManager.ITEM_COL_SPEEDUP = 4;
			UIItemManager.ITEM_CHEERUP = 5;
			StartGame();
			Assert.Equal(new[] { "2", "3", "4", "5" }, new[] { Text("BuffTime1"), Text("BuffTime2"), Text("BuffTime3"), Text("BuffTime4") });
			Run("click Tab_Miner");
			Run("click Button_Hire");
			Worker worker = (Worker)Object.FindObjectOfType(typeof(Worker));
			float during = Pace(worker);
			Run("wait 60");
			Assert.Equal("1", Text("BuffTime1"));
			Assert.Equal(1, UIItemManager.ITEM_MOVE_SPEEDUP);
			Assert.Equal(1f, Find("BuffIcon1").GetComponent<UISprite>().color.a);
			Run("wait 60");
			Assert.Equal("0", Text("BuffTime1"));
			Assert.Equal(0, UIItemManager.ITEM_MOVE_SPEEDUP);
			Assert.Equal(0.58f, Find("BuffIcon1").GetComponent<UISprite>().color.a);
			float after = Pace(worker);
			// For example, 0.284 per 0.2 s during the buff against 0.2 afterwards gives 1.42,
			// which is checked to two decimals.
			Assert.Equal(1.42f, during / after, 2);
		}

		[Fact]
		public void MissionStepsKeepTheHighestValueHandedIn()
		{
			StartGame();
			MissionManager missions = Find("GameManager").GetComponent<MissionManager>();
			System.Action<int>[] set = { missions.SetMission02, missions.SetMission03, missions.SetMission05, missions.SetMission06, missions.SetMission09 };
			System.Func<int>[] step = { () => MissionManager.MISSION_STEP_02, () => MissionManager.MISSION_STEP_03, () => MissionManager.MISSION_STEP_05, () => MissionManager.MISSION_STEP_06, () => MissionManager.MISSION_STEP_09 };
			for (int i = 0; i < set.Length; i++)
			{
				// 7 then 3 must keep 7, and 8 must then replace it.
				set[i](7);
				set[i](3);
				Assert.Equal(7, step[i]());
				set[i](8);
				Assert.Equal(8, step[i]());
			}
		}
	}
}

/*
 * Holds game-wide limits and persisted settings. On Awake it loads the per-index upgrade and
 * artifact levels into static arrays and seeds default values on the first run. Every frame it
 * counts down the boss fight timer by frame time, saving the remaining value every 6 seconds and
 * when the timer reaches zero. The properties read and write EncryptedPlayerPrefs under fixed key
 * names, so renaming a key stops the old saved value from being found.
 */
using System.Collections;
using UnityEngine;

public class Global : MonoBehaviour
{
    public static string m_ClientVersion = "1.0.4";

    public static int CURRENT_MAX_FLOOR = 100;

    public static int CURRENT_MAX_WORKER = 10;

    public static int CURRENT_MAX_ORE = 20;

    /// <summary>
    /// Game.Start compares the worker count against BOSS_OPEN_LIMIT and the boss clear step against
    /// ARTIFACT_OPEN_LIMIT to unlock those screens.
    /// </summary>
    public static int BOSS_OPEN_LIMIT = 5;

    public static int ARTIFACT_OPEN_LIMIT = 4;

    public static bool m_bVersionIsPaid;

    /// <summary>
    /// Seconds since the boss timer was last written to BOSS_REMAINTIME.
    /// </summary>
    private float fSaveTimer;

    public static int NEW_PLAYER_01
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("NEW_PLAYER_01");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("NEW_PLAYER_01", value);
        }
    }

    public static int VIP_REWARD
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("VIP_REWARD");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("VIP_REWARD", value);
        }
    }

    /// <summary>
    /// Gold is stored as a string, and Game.SetGold parses it as a long.
    /// </summary>
    public static string MY_GOLD
    {
        get
        {
            return EncryptedPlayerPrefs.GetString("MY_GOLD");
        }
        set
        {
            EncryptedPlayerPrefs.SetString("MY_GOLD", value);
        }
    }

    public static int MY_JEWEL
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("MY_JEWEL");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("MY_JEWEL", value);
        }
    }

    /// <summary>
    /// 0 means on and any other value means off, as read by Game and IntroManager.
    /// </summary>
    public static int BGM_CHK
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("BGM_CHK");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("BGM_CHK", value);
        }
    }

    public static int SFX_CHK
    {
        get
        {
            return EncryptedPlayerPrefs.GetInt("SFX_CHK");
        }
        set
        {
            EncryptedPlayerPrefs.SetInt("SFX_CHK", value);
        }
    }

    private void Awake()
    {
        // Seeds the in-memory countdown from the last saved remainder, so a boss fight timer
        // carries over between launches.
        BossUIManager.iBossFightRemainTime = BossUIManager.BOSS_REMAINTIME;
        // Each 16-slot array is filled from index 1 to 15, leaving slot 0 at zero for callers that
        // use 1-based ids.
        WorkerManager.m_iWorkerUpgradeValue = new int[16];
        for (int i = 1; i < WorkerManager.m_iWorkerUpgradeValue.Length; i++)
        {
            WorkerManager.m_iWorkerUpgradeValue[i] = WorkerManager.GetWorkerUpgrade(i);
        }
        UIWeaponManager.m_iWorkerWeaponUpValue = new int[16];
        for (int j = 1; j < UIWeaponManager.m_iWorkerWeaponUpValue.Length; j++)
        {
            UIWeaponManager.m_iWorkerWeaponUpValue[j] = UIWeaponManager.GetWorkerWeaponUpgrade(j);
        }
        UIArtifactManager.m_iArtifactLevel = new int[16];
        for (int k = 1; k < UIArtifactManager.m_iArtifactLevel.Length; k++)
        {
            UIArtifactManager.m_iArtifactLevel[k] = UIArtifactManager.GetArtifactLevel(k);
        }
        // Runs only while NEW_PLAYER_01 is 0. The flag is set to 1 before the defaults are
        // written: ore 1, boss step 0, gold "400", zeroed missions, and ore and craft slots 1 to
        // 20.
        if (Global.NEW_PLAYER_01 == 0)
        {
            Global.NEW_PLAYER_01 = 1;
            MineManager.CUR_ORE_INDEX = 1;
            MineManager.CUR_ORE_DURA = MineManager.GetOreDurtaion(1);
            BossUIManager.BOSS_CLEAR_STEP = 0;
            UIMineManager.LOADAGE_LEVEL = 0;
            Global.MY_GOLD = "400";
            Global.MY_JEWEL = 0;
            MissionManager.STACK_GET_GOLD = "0";
            MissionManager.STACK_GET_TBOX = 0;
            MissionManager.STACK_WK_UPGRADE = 0;
            MissionManager.BOSS_KILL_CNT = 0;
            MissionManager.STACK_WP_UPGRADE = 0;
            MissionManager.MISSION_STEP_01 = 0;
            MissionManager.MISSION_STEP_02 = 0;
            MissionManager.MISSION_STEP_03 = 0;
            MissionManager.MISSION_STEP_04 = 0;
            MissionManager.MISSION_STEP_05 = 0;
            MissionManager.MISSION_STEP_06 = 0;
            MissionManager.MISSION_STEP_07 = 0;
            MissionManager.MISSION_STEP_08 = 0;
            MissionManager.MISSION_STEP_09 = 0;
            // l + 1 covers slots 1 to 20, the same count as CURRENT_MAX_ORE.
            for (int l = 0; l < 20; l++)
            {
                OreManager.SetOre(l + 1, 0);
                CraftManager.SetCraftState(l + 1, 0);
            }
            OptionDetailBTN.CAMERA_ZOOMIN_STATE = 1;
            OptionDetailBTN.CAMERA_ROTATE_STATE = 2;
        }
        // This is cleared on every launch, not only the first.
        UIItemManager.ITEM_BUG_GUARD = 0;
    }

    /// <summary>
    /// Each frame starts a new coroutine. Its body runs synchronously inside StartCoroutine up to
    /// yield null, so the countdown step happens in this same frame.
    /// </summary>
    private void Update()
    {
        this.updateData();
    }

    private void updateData()
    {
        base.StartCoroutine(this._updateData());
    }

    private IEnumerator _updateData()
    {
        // The timer counts only while time remains and stays at zero afterwards. At 40 fps, each
        // frame subtracts 0.025 and the saved value is refreshed about every 240 frames.
        if (BossUIManager.iBossFightRemainTime > 0f)
        {
            BossUIManager.iBossFightRemainTime -= Time.deltaTime;
            if (BossUIManager.iBossFightRemainTime <= 0f)
            {
                BossUIManager.iBossFightRemainTime = 0f;
                BossUIManager.BOSS_REMAINTIME = BossUIManager.iBossFightRemainTime;
            }
            else
            {
                this.fSaveTimer += Time.deltaTime;
                if (this.fSaveTimer >= 6f)
                {
                    this.fSaveTimer = 0f;
                    BossUIManager.BOSS_REMAINTIME = BossUIManager.iBossFightRemainTime;
                }
            }
        }
        yield return null;
    }
}

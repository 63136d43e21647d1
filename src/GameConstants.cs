/// <summary>
/// Each level's kill target for the mission-complete check in GamePlayManager: the level's total
/// of enemies, as GamePlayManager.Start sets it.
/// </summary>
public static class GameConstants
{
    public const int TARGET_KILLS_MISSION_LEVEL_1 = 12;
    public const int TARGET_KILLS_MISSION_LEVEL_2 = 15;
    public const int TARGET_KILLS_MISSION_LEVEL_3 = 20;
    public const int TARGET_KILLS_MISSION_LEVEL_4 = 22;
    public const int TARGET_KILLS_MISSION_LEVEL_5 = 30;
    public const int TARGET_KILLS_MISSION_LEVEL_6 = 35;
}

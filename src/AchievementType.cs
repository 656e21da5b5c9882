/*
 * Names the kind of count each achievement in the table tracks.
 */
namespace GameData
{
    public enum AchievementType
    {
        Wins,
        Stars,
        Tournament
    }
}

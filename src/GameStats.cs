//Global Variables
public static class GameStats
{
    /// <summary>
    /// Touchdowns of the current run, counted by GameController.
    /// </summary>
    public static int CurrentScore;
}

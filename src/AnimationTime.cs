/// <summary>
/// Two clock choices; GAME_TIME comes first, so it is the default.
/// </summary>
public enum AnimationTime
{
    GAME_TIME,
    REAL_TIME
}

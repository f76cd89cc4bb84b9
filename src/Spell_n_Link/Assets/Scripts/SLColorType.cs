/// <summary>
/// Eight colours; declaration order fixes their values, Pink 0 through Cyan 7.
/// </summary>
public enum SLColorType
{
    Pink,
    Blue,
    Orange,
    Green,
    Purple,
    Yellow,
    Red,
    Cyan
}

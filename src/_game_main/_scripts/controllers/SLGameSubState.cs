/// <summary>
/// Sub-state with None first, so default(SLGameSubState) is None.
/// </summary>
public enum SLGameSubState
{
    None,
    Spell,
    Link
}

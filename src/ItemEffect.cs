/// <summary>
/// Lists three item effects, where Pulsing is 0, Fade is 1 and None is 2.
/// </summary>
public enum ItemEffect
{
    Pulsing = 0,
    Fade,
    None,
}

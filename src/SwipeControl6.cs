/// <summary>
/// Swipe value control of the opponent team carousel: the same control as SwipeControl5.
/// </summary>
public class SwipeControl6 : SwipeControl5
{
}

/// <summary>
/// In-match banners.
/// </summary>
public enum BANNERS
{
	NONE
}

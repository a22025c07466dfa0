
/// <summary>
/// Holds three public string fields, each starting empty rather than null.
/// </summary>
public class UserDetails
{
	public string user = string.Empty;
	public string token = string.Empty;
	public string appkey = string.Empty;
}

/// <summary>
/// Numbers three view operations, implicitly 0, 1 and 2, with Close set explicitly to 0.
/// </summary>
public enum SocialViewOperation
{
	Close = 0,
	Prestep,
	Ok,
}

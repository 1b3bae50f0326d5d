/// <summary>
/// One Version entry of the server list's version config.
/// </summary>
public class VersionXmlData
{
	public int versionID;
	public string versionName;
}

/*
 * Plain record for a section: id, internal and display names, and its version.
 */
using UnityEngine;

public class SectionScrollerData
{
    public int id;
    public string name;
    public string showname;
    public string versionname;
    public int versionId;
}

/*
 * Plain record for one server entry: names, last login details, ids and load.
 */
using UnityEngine;

public class ServerScrollerData
{
    public int id;
    public string name;
    public string showname;
    public string lastUsername;
    public string lastRecord;

    public int versionID;
    public int sectionID;

    public int serverload;
}

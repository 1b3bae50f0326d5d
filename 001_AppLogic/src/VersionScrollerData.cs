/*
 * Plain record for a version: id, name and short description.
 */
using UnityEngine;

public class VersionScrollerData
{
    public int id;
    public string name;
    public string comment;
}

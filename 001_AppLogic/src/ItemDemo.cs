/*
 * Plain demo record pairing an id with a display name.
 */
using UnityEngine;

public class ItemDemo{

    public int id;
    public string name;


}

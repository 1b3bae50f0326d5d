using UnityEngine;

/// <summary>
/// Base component of the version and zone chooser lists.
/// </summary>
public class BaseCellView : MonoBehaviour
{
}

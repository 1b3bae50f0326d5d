/*
 * Holds an input field and X and Y pivot offsets; it has no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InputFieldCaret : UIBehaviour
{
    public InputField inputField;
    public float FPivotOffSetX;
    public float FPivotOffSetY;
}

/*
 * Empty MonoBehaviour marked Obsolete that declares no fields or methods.
 */
using UnityEngine;
using System;

[Obsolete]
public class ServerDialogStep1 : MonoBehaviour
{
}

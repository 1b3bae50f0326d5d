/*
 * An empty MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;
using GameLogic;

public class TestCrashReport : MonoBehaviour
{
    
}

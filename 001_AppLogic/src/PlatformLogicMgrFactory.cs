/*
 * Empty class marked Obsolete, declaring no fields, methods or behavior at all.
 */
using System;
using UnityEngine;
using AppLogic;

[Obsolete]
public class PlatformLogicMgrFactory
{
   
}

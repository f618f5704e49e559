/*
 * Empty subclass of NGUIDebug that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class INGUIDebug : NGUIDebug
{
}

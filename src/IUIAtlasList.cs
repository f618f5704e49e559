/*
 * Empty subclass of UIAtlasList, declaring no members and inheriting all behavior unchanged.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using MiniJSON;


public class IUIAtlasList : UIAtlasList
{
}

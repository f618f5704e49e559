/*
 * Empty subclass of NGUIConfig, declaring no members and inheriting all behavior unchanged.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using MiniJSON;

public class INGUIConfig : NGUIConfig
{

}

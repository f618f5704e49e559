/*
 * Empty subclass of UICenterOnChildPanel that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUICenterOnChildPanel : UICenterOnChildPanel
{
}

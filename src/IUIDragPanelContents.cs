/*
 * Empty subclass of UIDragPanelContents that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIDragPanelContents : UIDragPanelContents
{
}

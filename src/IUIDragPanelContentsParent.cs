/*
 * Empty subclass of UIDragPanelContentsParent with no added members or overrides of its own.
 */
using UnityEngine;


public class IUIDragPanelContentsParent : UIDragPanelContentsParent
{
}

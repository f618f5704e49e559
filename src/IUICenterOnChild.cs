/*
 * Empty subclass of UICenterOnChild with no added members or overrides of its own.
 */
using UnityEngine;

public class IUICenterOnChild : UICenterOnChild
{
}

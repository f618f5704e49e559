/*
 * Empty subclass of AESpriteScriptable with no added members or overrides of its own.
 */
using UnityEngine;

public class IAESpriteScriptable : AESpriteScriptable
{
}

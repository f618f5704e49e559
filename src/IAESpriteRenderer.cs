/*
 * Empty subclass of AESpriteRenderer that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IAESpriteRenderer : AESpriteRenderer
{
}

/*
 * Empty subclass of TweenUV with no added members or overrides of its own.
 */
using UnityEngine;

public class ITweenUV : TweenUV
{
}

/*
 * Empty subclass of UIInputSaved that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class IUIInputSaved : UIInputSaved 
{
}

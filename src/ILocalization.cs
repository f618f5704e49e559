/*
 * Empty subclass of Localization that adds nothing and inherits all behavior unchanged.
 */
using UnityEngine;

public class ILocalization : Localization
{

}

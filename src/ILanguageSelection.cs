/*
 * Empty subclass of LanguageSelection with no added members or overrides of its own.
 */
using UnityEngine;

public class ILanguageSelection : LanguageSelection
{

}

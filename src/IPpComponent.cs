/*
 * Empty subclass of PpComponent with no added members or overrides of its own.
 */
using UnityEngine;


public class IPpComponent : PpComponent
{
}

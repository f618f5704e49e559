/*
 * Empty subclass of AEFootage that adds no members and inherits all behavior unchanged.
 */
using UnityEngine;

public class IAEFootage : AEFootage
{
}

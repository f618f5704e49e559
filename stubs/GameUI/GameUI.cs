// Stand-in for the game's UI add-ons that src/ does not hold (map, pp, drag list and rotation
// components): the bases of the alias components in src/, empty because nothing in src/ calls
// a member of them.
using UnityEngine;

public class DragTransformList : MonoBehaviour { }
public class MapControl : MonoBehaviour { }
public class PpComponent : MonoBehaviour { }
public class TransformRotation : MonoBehaviour { }

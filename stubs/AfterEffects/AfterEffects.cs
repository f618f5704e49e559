// Stand-in for the After Effects importer plug-in (not the plug-in itself): the bases of the
// alias components in src/, empty because nothing in src/ calls a member of them.
using UnityEngine;

public class AEFootage : MonoBehaviour { }
public class AESpriteRenderer : MonoBehaviour { }
public class AESpriteScriptable : MonoBehaviour { }
public class AfterEffectAnimation : MonoBehaviour { }
public class AfterrEffectCash : MonoBehaviour { }

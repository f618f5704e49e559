/*
 * Caches scene transforms and positions once: twelve role slots, a drag object, a boss shadow and
 * twenty numbered points under "AOE Center".
 */
using UnityEngine;

public class RolePoints
{
	public static Transform[] AllRoles = new Transform[14];

	public static Vector3[] AllRolesVector = new Vector3[14];

	public static Transform[] LineSkillPoints = new Transform[20];

	public static Vector3[] LinePoints = new Vector3[20];

	public static Transform BossShadowObj;

	public static Transform SelfDragObj;

	private static bool first = true;

	public static void Init()
	{
		// Later calls do nothing, so the cached positions come from the first scene seen.
		if (first)
		{
			first = false;
			GameObject scene = GameObject.Find("scene");
			// Slots 0–5 come from self_new and 6–11 from enimy_new; slots 12 and 13 stay empty.
			for (int i = 0; i < 6; i++)
			{
				AllRoles[i] = scene.transform.Find("self_new/role_" + i);
				AllRoles[i + 6] = scene.transform.Find("enimy_new/role_" + (i + 6));
			}
			SelfDragObj = scene.transform.Find("self_drag");
			BossShadowObj = scene.transform.Find("bossShadow");
			for (int j = 0; j < 12; j++)
			{
				AllRolesVector[j] = AllRoles[j].position;
			}
			Transform aoeCenter = scene.transform.Find("AOE Center");
			// Each slot k takes the child named exactly k; a missing child leaves a null transform
			// and a zero vector.
			for (int k = 0; k < 20; k++)
			{
				foreach (Transform item in aoeCenter)
				{
					if (item.name.CompareTo(k.ToString()) == 0)
					{
						LineSkillPoints[k] = item;
						LinePoints[k] = item.position;
						break;
					}
				}
			}
		}
	}
}

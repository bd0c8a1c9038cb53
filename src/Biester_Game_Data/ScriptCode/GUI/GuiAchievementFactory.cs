/*
 * Each enable destroys the existing entries, then creates one prefab entry per achievement from
 * AchievementManager's sorted list. Each entry is parented here, scaled, initialised, and the grid
 * is repositioned.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuiAchievementFactory : MonoBehaviour
{
	public GuiAchievementEntry prefab;

	[SerializeField]
	private bool smallVersion;

	private void OnEnable()
	{
		GuiAchievementEntry[] array = GetComponentsInChildren<GuiAchievementEntry>();
        foreach (GuiAchievementEntry ga in array)
		{
			// Unity destruction is deferred to the end of the frame, so the entry is detached
			// first to keep it out of the Reposition below.
			ga.transform.parent = null;
			NGUITools.Destroy(ga.gameObject);
		}
		GetComponent<UIGrid>().Reposition();
		List<Achievement> list = AchievementManager.Instance().GetSortedList();
		for (int i = 0; i < list.Count; i++)
		{
			GuiAchievementEntry entry = Object.Instantiate(prefab) as GuiAchievementEntry;
			entry.transform.parent = base.transform;
			if (!smallVersion)
			{
				entry.transform.localScale = Vector3.one;
			}
			else
			{
				// The small version keeps full width and depth but squashes each entry to
				// three-quarters height.
				Vector3 scale = default(Vector3);
				scale.x = 1f;
				scale.y = 0.75f;
				scale.z = 1f;
				entry.transform.localScale = scale;
			}
			entry.Init(list[i]);
		}
		GetComponent<UIGrid>().Reposition();
	}
}

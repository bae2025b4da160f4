/*
 * Clones a prefab loaded from a Resources path under the parent's transform and gives the clone
 * the prefab's name, which drops Unity's "(Clone)" suffix.
 */
using UnityEngine;

/// <summary>
/// 加载预制体并实例化到父节点下，实例沿用预制体的名字
/// </summary>
public class LoadPrefab
{
    public static GameObject InstantiateDump(string path, GameObject parent)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject go = Object.Instantiate(prefab, parent.transform);
        go.name = prefab.name;
        return go;
    }
}

/*
 * Loads a Sprite from Resources at Atlas/<enum name>/<name>, e.g. Cloth and "a" give
 * "Atlas/Cloth/a"; a missing asset gives null.
 */
using UnityEngine;

/// <summary>
/// 图集：按图集和名字取 Sprite（Resources/Atlas/&lt;图集&gt;/&lt;名字&gt;）
/// </summary>
public class UGUIAtlas
{
    public enum AtlasType
    {
        Game,
        Cloth
    }

    public static Sprite GetSprite(AtlasType type, string name)
    {
        return Resources.Load<Sprite>("Atlas/" + type + "/" + name);
    }
}

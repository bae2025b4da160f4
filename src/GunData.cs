/// <summary>
/// 枪数据
/// </summary>
public class GunData
{
    public int gunLevel;

    public GunData(int level)
    {
        gunLevel = level;
    }
}

using System;

/// <summary>
/// 枪射击记录
/// </summary>
public class TimeRecord
{
    //上次开枪时间
    private DateTime lastShootTime = new DateTime();

    /// <summary>
    /// 主要方法是否经过了一段时间
    /// </summary>
    /// <param name="gap"></param>
    /// <returns></returns>
    public bool OverGap(float gap)
    {
        float nowGap = (float) (DateTime.Now - lastShootTime).TotalSeconds;
        if (nowGap >= gap)
        {
            lastShootTime = DateTime.Now;
            return true;
        }
        return false;
    }
}

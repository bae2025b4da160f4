/// <summary>
/// 事件名，与派发和监听处使用的字符串一致
/// </summary>
public class EventType
{
    //遮挡背景显示/隐藏
    public const string BGIMAGE_SHOW = "BGIMAGE_SHOW";
    //关闭过场面板
    public const string CLOSE_KEEPOUPANEL = "CLOSE_KEEPOUPANEL";
}

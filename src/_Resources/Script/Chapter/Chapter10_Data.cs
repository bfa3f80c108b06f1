using System.Collections.Generic;

//第10章没有剧情事件（没有 c10- 对话配置），数据为空
public class Chapter10_Data
{
    private static List<ChapterEventData> EventDataList;

    public static List<ChapterEventData> GetData()
    {
        if (null == EventDataList)
        {
            SetData();
        }
        return EventDataList;
    }

    public static void SetData()
    {
        EventDataList = new List<ChapterEventData>();
    }
}

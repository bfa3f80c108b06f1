using System.Collections.Generic;

//第100章没有剧情事件（没有 c100- 对话配置），数据为空
public class Chapter100_Data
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

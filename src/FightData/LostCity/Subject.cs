using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// 汉字PK题库(服务器 ArrayOfSubjectData), ID 为 "章节_序号", 按章节分组
/// </summary>
public class Subject
{
    private static Subject instance;

    private Dictionary<string, List<SubjectItem>> dicSubjects = new Dictionary<string, List<SubjectItem>>();

    private Subject()
    {
    }

    public static Subject Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Subject();
            }
            return instance;
        }
    }

    public void GetData(string config_data)
    {
        List<SubjectData> rows = (List<SubjectData>)new XmlSerializer(typeof(List<SubjectData>)).Deserialize(new StringReader(config_data));
        dicSubjects.Clear();
        foreach (SubjectData data in rows)
        {
            string chapter = data.ID.Split('_')[0];
            List<SubjectItem> list;
            if (!dicSubjects.TryGetValue(chapter, out list))
            {
                list = new List<SubjectItem>();
                dicSubjects.Add(chapter, list);
            }
            list.Add(new SubjectItem(data));
        }
    }

    public bool isHasCurSubjectByChapter(int chapter)
    {
        List<SubjectItem> list;
        return dicSubjects.TryGetValue(chapter.ToString(), out list) && list.Count > 0;
    }

    public List<SubjectItem> getSubjectByChapter(string chapter)
    {
        List<SubjectItem> list;
        if (dicSubjects.TryGetValue(chapter, out list))
        {
            return list;
        }
        return new List<SubjectItem>();
    }
}

public class SubjectItem
{
    public string ID;
    public string Title;
    public string Name;
    public string Titletype;
    public string[] Options;        // 配置中以','分隔
    public string AtlasName;
    public string CorrectOption;
    public string CombineWordAudio;
    public string PictureAtlas;
    public string PictureName;

    public SubjectItem(SubjectData data)
    {
        ID = data.ID;
        Title = data.Title;
        Name = data.Name;
        Titletype = data.Titletype;
        Options = string.IsNullOrEmpty(data.Option) ? new string[0] : data.Option.Split(',');
        AtlasName = data.AtlasName;
        CorrectOption = data.CorrectOption;
        CombineWordAudio = data.CombineWordAudio;
        PictureAtlas = data.PictureAtlas;
        PictureName = data.PictureName;
    }
}

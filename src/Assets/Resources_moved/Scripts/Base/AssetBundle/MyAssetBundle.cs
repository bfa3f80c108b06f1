/*
 * Plain data holders for asset bundle version information. BoundlePlatformData keeps one target's
 * audio and scene versions and CRCs as strings, and MyAssetBundle keeps a url and an integer
 * version. MainLineAssetBundle and StorysAssetBundle extend MyAssetBundle with a dictionary of
 * items, keyed by chapter index or by story id. Their AddItem methods keep the first item stored
 * for a key and silently drop any later item with the same key.
 */
using System.Collections.Generic;

/// <summary>
/// 平台资源包版本信息
/// </summary>
public class BoundlePlatformData
{
    public string target;
    public string audioVersion;
    public string audioCrc;
    public string sceneVersion;
    public string sceneCrc;

    /// <summary>
    /// The parameters come in the order audio version, audio CRC, scene version, scene CRC, which
    /// differs from the order of the assignments below.
    /// </summary>
    public BoundlePlatformData(string _target, string _audioVersion, string _audioCrc, string _sceneVersion, string _sceneCrc)
    {
        target = _target;
        audioVersion = _audioVersion;
        sceneVersion = _sceneVersion;
        audioCrc = _audioCrc;
        sceneCrc = _sceneCrc;
    }
}

/// <summary>
/// 资源包基础信息
/// </summary>
public class MyAssetBundle
{
    public int version;
    public string url;

    public MyAssetBundle()
    {

    }

    public MyAssetBundle(string strUrlIn, int intVersionIn)
    {
        url = strUrlIn;
        version = intVersionIn;
    }
}

/// <summary>
/// 主线章节资源包
/// </summary>
public class MainLineAssetBundle : MyAssetBundle
{
    public Dictionary<int, MainLineAssetBundle.Item> dictMainLineAssetBundle = new Dictionary<int, MainLineAssetBundle.Item>();

    public MainLineAssetBundle()
    {

    }

    /// <summary>
    /// If chapter_index is already present, the new item is discarded without any log, so the first
    /// registration for a chapter is kept.
    /// </summary>
    public void AddItem(int chapter_index, MainLineAssetBundle.Item item)
    {
        if (!dictMainLineAssetBundle.ContainsKey(chapter_index))
        {
            dictMainLineAssetBundle.Add(chapter_index, item);
        }
    }

    public class Item
    {
        public int ChapterIndex;
        public int AudioVersion;
        public int SceneVersion;
        public string AudiosCrc;
        public string ScenesCrc;
        public bool IsLoad;

        public Item()
        {

        }

        public string ToString()
        {
            // Joins the six fields with single spaces, for example "3 2 1 abc def False".
            return ChapterIndex + " " + AudioVersion + " " + SceneVersion + " " + AudiosCrc
            + " " + ScenesCrc + " " + IsLoad;
        }
    }
}

/// <summary>
/// 故事资源包
/// </summary>
public class StorysAssetBundle : MyAssetBundle
{
    public Dictionary<string, StorysAssetBundle.Item> dictStoryAssetBundle = new Dictionary<string, StorysAssetBundle.Item>();

    public StorysAssetBundle()
    {

    }

    /// <summary>
    /// If the id is already present, the new item is discarded without any log, so the first
    /// registration for an id is kept.
    /// </summary>
    public void AddItem(string id, StorysAssetBundle.Item item)
    {
        if (!dictStoryAssetBundle.ContainsKey(id))
        {
            dictStoryAssetBundle.Add(id, item);
        }
    }

    public class Item
    {
        public string id;
        public string name;
        public int version;
        public string crc;

        public Item()
        {

        }
    }
}

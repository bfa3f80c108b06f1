/*
 * Holds the asset bundle configuration as plain string fields: top-level flags and version values,
 * main-line chapter entries and story entries. Each chapter or story carries one
 * BoundlePlatformData per target (win, OS, IOS, Android). BundleXmlConfig fills these objects from
 * XML through the constructors and the four-argument platform setters, and writes them back in the
 * same win, OS, IOS, Android order. SetChapterSrc later patches the scene and audio checksums of
 * one platform in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoundleConfigXMLData
{
    public string isForceUpdate;
    public string VersionNo;
    public string ApplicationURL;
    public string isCleanCache;

    public string TheTryOpenChapter;
    public string ThePayOpenChapter;
    public string GetServerTime;

    public List<BoundleChaterData> MainLineList;
    public List<BoundlePlatformData> StoryList;

    public List<BoundleStoryData> StoryLineList;
}

public class BoundleChaterData
{
    public string chapterIndex;
    public string isLoad;

    public BoundlePlatformData winPlatfrom;
    public BoundlePlatformData OSPlatfrom;
    public BoundlePlatformData IOSPlatfrom;
    public BoundlePlatformData AndriodPlatfrom;


    public BoundleChaterData(string _chapterIndex, string _isLoad)
    {
        this.chapterIndex = _chapterIndex;
        this.isLoad = _isLoad;
    }

    /// <summary>
    /// Writes both values into the one platform record selected by type; a type outside the four
    /// cases changes nothing. The arguments land in sceneCrc and audioCrc, so callers pass
    /// checksums here despite the parameter names.
    /// </summary>
    public void SetChapterSrc(BoundlePlatformType type, string _senceSrc, string _audioSrc)
    {
        Debug.Log(type.ToString() + " " + _senceSrc + " " + _audioSrc);
        switch (type)
        {
            case BoundlePlatformType.Win:
                {
                    winPlatfrom.sceneCrc = _senceSrc;
                    winPlatfrom.audioCrc = _audioSrc;
                }
                break;
            case BoundlePlatformType.OS:
                {
                    OSPlatfrom.sceneCrc = _senceSrc;
                    OSPlatfrom.audioCrc = _audioSrc;
                }
                break;
            case BoundlePlatformType.IOS:
                {
                    IOSPlatfrom.sceneCrc = _senceSrc;
                    IOSPlatfrom.audioCrc = _audioSrc;
                }
                break;
            case BoundlePlatformType.Android:
                {
                    AndriodPlatfrom.sceneCrc = _senceSrc;
                    AndriodPlatfrom.audioCrc = _audioSrc;
                }
                break;
        }
    }



    /// <summary>
    /// Argument order matters: BundleXmlConfig passes the first four Platform elements of a Chapter
    /// in document order, so the XML must list them as win, OS, IOS, Android.
    /// </summary>
    public void setPlatform(BoundlePlatformData _winPlatfrom, BoundlePlatformData _OSPlatfrom, BoundlePlatformData _IOSPlatfrom, BoundlePlatformData _AndriodPlatfrom)
    {
        this.winPlatfrom = _winPlatfrom;
        this.OSPlatfrom = _OSPlatfrom;
        this.IOSPlatfrom = _IOSPlatfrom;
        this.AndriodPlatfrom = _AndriodPlatfrom;

    }
}

public class BoundleStoryData
{
    public string id;
    public string name;

    public BoundlePlatformData WinPlatform;
    public BoundlePlatformData OSPlatform;
    public BoundlePlatformData IOSPlatform;
    public BoundlePlatformData AndriodPlatfrom;

    public BoundleStoryData(string _id, string _name)
    {
        this.id = _id;
        this.name = _name;
    }

    public void SetPlatform(BoundlePlatformData _winPlatfrom, BoundlePlatformData _OSPlatfrom, BoundlePlatformData _IOSPlatfrom, BoundlePlatformData _AndriodPlatfrom)
    {
        WinPlatform = _winPlatfrom;
        OSPlatform = _OSPlatfrom;
        IOSPlatform = _IOSPlatfrom;
        AndriodPlatfrom = _AndriodPlatfrom;
    }
}

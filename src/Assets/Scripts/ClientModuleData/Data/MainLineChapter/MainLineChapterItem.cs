/*
 * Turns one MainLineChapterData row into its runtime form. It splits the comma lists into arrays
 * and groups the title sprite and audio names into a nested ChapterTitle. Any field whose source
 * attribute is null or empty stays null, so readers of these arrays must expect null.
 */
using UnityEngine;

public class MainLineChapterItem
{
    /// <summary>
    /// Groups the atlas, the number sprite, four word sprites and an audio name used to show a
    /// chapter title.
    /// </summary>
    public class ChapterTitle
    {
        public string AtlasName;
        public string idSpriteName;
        public string word1SpriteName;
        public string word2SpriteName;
        public string word3SpriteName;
        public string word4SpriteName;
        public string audio;

        public ChapterTitle(string atlasName, string idSpriteName, string word1SpriteName, string word2SpriteName, string word3SpriteName, string word4SpriteName, string audio)
        {
            this.AtlasName = atlasName;
            this.idSpriteName = idSpriteName;
            this.word1SpriteName = word1SpriteName;
            this.word2SpriteName = word2SpriteName;
            this.word3SpriteName = word3SpriteName;
            this.word4SpriteName = word4SpriteName;
            this.audio = audio;
        }
    }

    public int chapterIndex;
    /// <summary>
    /// Stays null when Scenes is empty. MainLineChapter indexes this array by the saved progress.
    /// </summary>
    public string[] scenes;
    public string[] zicardIds;
    public string[] roleCardIds;
    public string[] storyIds;
    public string oracleId;
    public ChapterTitle chapterTitle;

    public MainLineChapterItem(MainLineChapterData mainLineChapterData)
    {
        chapterIndex = mainLineChapterData.chapterIndex;
        if (!string.IsNullOrEmpty(mainLineChapterData.scenes))
        {
            // Split(',') keeps empty entries and spaces, so "a,,b" gives three elements with an
            // empty middle one.
            scenes = mainLineChapterData.scenes.Split(',');
        }

        if (!string.IsNullOrEmpty(mainLineChapterData.ziCardIds))
        {
            zicardIds = mainLineChapterData.ziCardIds.Split(',');
        }

        if (!string.IsNullOrEmpty(mainLineChapterData.roleCardId))
        {
            roleCardIds = mainLineChapterData.roleCardId.Split(',');
        }
        if (!string.IsNullOrEmpty(mainLineChapterData.storyId))
        {
            storyIds = mainLineChapterData.storyId.Split(',');
        }
        // When OracleId is missing this stays null rather than becoming an empty string.
        if (!string.IsNullOrEmpty(mainLineChapterData.oracleId))
        {
            oracleId = mainLineChapterData.oracleId;
        }
        // All six fields besides the atlas name must be non-empty; otherwise chapterTitle stays
        // null.
        if (!string.IsNullOrEmpty(mainLineChapterData.chapterTitleIdSpriteName)
            && !string.IsNullOrEmpty(mainLineChapterData.chapterTitleAudio)
            && !string.IsNullOrEmpty(mainLineChapterData.chapterTitleWord1SpriteName)
            && !string.IsNullOrEmpty(mainLineChapterData.chapterTitleWord2SpriteName)
            && !string.IsNullOrEmpty(mainLineChapterData.chapterTitleWord3SpriteName)
            && !string.IsNullOrEmpty(mainLineChapterData.chapterTitleWord4SpriteName))
        {


            chapterTitle = new ChapterTitle(
                mainLineChapterData.chapterTitleAtlasName,
                mainLineChapterData.chapterTitleIdSpriteName,
                mainLineChapterData.chapterTitleWord1SpriteName,
                mainLineChapterData.chapterTitleWord2SpriteName,
                mainLineChapterData.chapterTitleWord3SpriteName,
                mainLineChapterData.chapterTitleWord4SpriteName,
                mainLineChapterData.chapterTitleAudio
                );
               
        }
    }
}

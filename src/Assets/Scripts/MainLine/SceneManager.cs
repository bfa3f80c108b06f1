using UnityEngine;

/// <summary>
/// 主线章节的场景切换（按 MainLineChapter 配置的场景表与存档进度）。
/// 场景加载完成后通知 del（CEtClientMainLine.OnLoadSceneComplete）。
/// </summary>
public class SceneManager
{
    public delegate void SceneManagerDelegate();
    public static SceneManagerDelegate del;

    static SceneManager instance;
    bool mLoading;      // 已请求切换场景，等待加载完成后通知
    string mSceneName;

    public static SceneManager Instance
    {
        get
        {
            if (instance == null)
                instance = new SceneManager();
            return instance;
        }
    }

    // 进入当前章节存档进度处的场景
    public void LoadMainLineFirstScene(bool isFirst)
    {
        LoadScene(MainLineChapter.Instance.GetMainLineFirstSceneName(PlayerData.curPlayChapterIndex));
    }

    // 进入下一个场景（最后一个之后为 "Credit"）；同一帧内重复请求只算一次，免得跳过场景
    public void LoadMainLineNextScene(bool isGameEnd = false)
    {
        if (mLoading)
            return;
        LoadScene(MainLineChapter.Instance.GetMainLineNextSceneName(PlayerData.curPlayChapterIndex));
        // 与场景进度一起保存已收的字卡数（"继续"时读取）
        PlayerPrefs.SetInt(PlayerData.uid + "_MainLineChapterWordNum" + PlayerData.curPlayChapterIndex, PlayerData.curChapterWordCardNum);
    }

    void LoadScene(string scene_name)
    {
        if (string.IsNullOrEmpty(scene_name))
            return;
        ClientGlobalData.playerGame = 0;    // 小游戏场景在自己的 Awake 中重新设置
        Application.LoadLevel(scene_name);
        mSceneName = scene_name;
        mLoading = true;
    }

    // 由 ClientRoot 每帧调用
    public void update()
    {
        if (!mLoading || Application.loadedLevelName != mSceneName)
            return;
        mLoading = false;
        if (del != null)
            del();
    }
}

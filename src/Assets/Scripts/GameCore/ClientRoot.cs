using UnityEngine;

/// <summary>
/// 发布平台（场景中 ClientRoot 上的设置）
/// </summary>
public enum GamePlatformType
{
    IOS,
    Android_Platform,
    Android_Test,
    TV_Set_Platform
}

/// <summary>
/// 首场景的根（NGUI UIRoot 物体上）：跨场景保留，Awake 中启动客户端，每帧驱动它。
/// UI 都挂在它下面。
/// </summary>
public class ClientRoot : MonoBehaviour
{
    static ClientRoot instance;

    public GamePlatformType gamePlatformType = GamePlatformType.Android_Test;
    public string versionNum = "1.0.0";
    public Font font;

    // 测试章节开关：恒为 false，付费/试玩检查始终有效
    public bool IsTestChapter
    {
        get { return false; }
    }

    public static ClientRoot get()
    {
        return instance;
    }

    public static ClientRoot Get()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        // 首场景中的其它单例
        if (GetComponent<KeyboardMgr>() == null)
            gameObject.AddComponent<KeyboardMgr>();
        if (GetComponent<AndroidSDKDemo>() == null)
            gameObject.AddComponent<AndroidSDKDemo>();
        new CClientApp().create();
    }

    void Update()
    {
        AssetBundleManager.Instance.Update();   // 章节资源下载进度条
        SceneManager.Instance.update();         // 场景加载完成通知
        CClientApp.get().update(Time.deltaTime);
    }

    // 消息框"确定"的回调：退出游戏
    public void quitGame(object param)
    {
        Application.Quit();
    }

    // 下载并加载章节资源，完成后由 AssetBundleManager 调用 CEtClientMainLine.RestartOrContinue()
    public void LoadMainLineResource(int chapter_index)
    {
        StartCoroutine(AssetBundleManager.LoadChapterResource(chapter_index));
    }

    // 文件在线程加载中，延迟读绘本
    public void LoadStorysResource(string story_id)
    {
        StartCoroutine(AssetBundleManager.LoadStorysResource(story_id));
    }
}

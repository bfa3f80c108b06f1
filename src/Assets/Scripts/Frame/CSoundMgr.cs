using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一个声音层：持有正在播放的 AudioSource。
/// 背景层和替换层同时只放一个（新的替换旧的，背景循环），普通层和忽略层可叠放。
/// </summary>
public class CSoundLayer : ISoundLayer
{
    _eSoundLayer mLayerId;
    List<AudioSource> mSources = new List<AudioSource>();

    public CSoundLayer(_eSoundLayer layer_id)
    {
        mLayerId = layer_id;
    }

    public _eSoundLayer getLayerId()
    {
        return mLayerId;
    }

    public void play(AudioSource audio_src)
    {
        if (mLayerId == _eSoundLayer.Background || mLayerId == _eSoundLayer.LayerReplace)
            destroy();
        audio_src.loop = mLayerId == _eSoundLayer.Background;
        audio_src.Play();
        mSources.Add(audio_src);
    }

    // 放完的声音移除
    public void update()
    {
        for (int i = mSources.Count - 1; i >= 0; i--)
        {
            if (mSources[i] == null || !mSources[i].isPlaying)
            {
                if (mSources[i] != null)
                    Object.Destroy(mSources[i]);
                mSources.RemoveAt(i);
            }
        }
    }

    // 停止本层所有声音
    public void destroy()
    {
        foreach (AudioSource src in mSources)
        {
            if (src != null)
            {
                src.Stop();
                Object.Destroy(src);
            }
        }
        mSources.Clear();
    }
}

/// <summary>
/// 声音管理：按 _eSoundLayer 分层播放，AudioSource 挂在一个跨场景保留的物体上。
/// 声音来自 Resources，或按 BundleLoadType 来自已下载的资源包。
/// </summary>
public class CSoundMgr
{
    GameObject mRoot;
    Dictionary<_eSoundLayer, ISoundLayer> mLayers = new Dictionary<_eSoundLayer, ISoundLayer>();

    public CSoundMgr()
    {
        mRoot = new GameObject("SoundMgr");
        Object.DontDestroyOnLoad(mRoot);
        foreach (_eSoundLayer layer in System.Enum.GetValues(typeof(_eSoundLayer)))
            mLayers[layer] = new CSoundLayer(layer);
    }

    public void play(string path, _eSoundLayer layer = _eSoundLayer.LayerNormal)
    {
        playBackValue(path, layer);
    }

    public float playBackValue(string path, _eSoundLayer layer = _eSoundLayer.LayerNormal)
    {
        return playClip(loadClip(path, null, null), layer);
    }

    public float playBackValue(string path, _eSoundLayer layer, BundleLoadType type, string bundle_name = "")
    {
        return playClip(loadClip(path, type, bundle_name), layer);
    }

    public void Stop(_eSoundLayer layer)
    {
        mLayers[layer].destroy();
    }

    public void update()
    {
        if (PlayerPrefs.GetInt("playBackMusic", 1) == 0)    // 家长设置里关掉了背景音乐 (UISetting)
            mLayers[_eSoundLayer.Background].destroy();
        foreach (ISoundLayer layer in mLayers.Values)
            layer.update();
    }

    // 返回声音长度（秒），调用方据此等待
    float playClip(AudioClip clip, _eSoundLayer layer)
    {
        if (clip == null)
            return 0f;
        AudioSource src = mRoot.AddComponent<AudioSource>();
        src.clip = clip;
        mLayers[layer].play(src);
        return clip.length;
    }

    AudioClip loadClip(string path, BundleLoadType? type, string bundle_name)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        Object obj = null;
        if (type == BundleLoadType.LoadPKAtlas)
            obj = PKAssetBundleManager.Instance.getObject(path, bundle_name, type.Value);
        else if (type != null)
            obj = AssetBundleManager.Instance.getObject(path, bundle_name, type.Value);
        AudioClip clip = obj as AudioClip;
        if (clip == null)
            clip = ResourceManager.Instance.LoadResouce<AudioClip>(path);
        if (clip == null)
            Debug.LogWarning("CSoundMgr: sound not found " + path);
        return clip;
    }
}

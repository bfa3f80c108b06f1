/// <summary>
/// 资源包的种类（AssetBundleManager / PKAssetBundleManager / 声音加载）
/// </summary>
public enum BundleLoadType
{
    LoadChapterMusic,
    LoadPKAtlas,
    LoadWordSound
}

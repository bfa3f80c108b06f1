/// <summary>
/// 实体类型的另一组名字（值同 _eEtType）
/// </summary>
public enum EntityType
{
    Client_Laucher = (int)_eEtType.EtLaunch,
    MainLine = (int)_eEtType.EtMainLine,
    DataAnalysis = (int)_eEtType.EtDataAnalysis,
}

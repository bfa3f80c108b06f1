namespace Eb {
/// <summary>
/// 实体工厂：每种 _eEtType 一个，向 CEntityMgr 注册
/// </summary>
public abstract class CEntityFactory
{
	public abstract short getEntityType();
	public abstract string getEntityTypeString();
	public abstract CEntity createEntity(CEntityMgr entity_mgr, ref _tEntityLoadRequest load_data);
}
}

using System.Collections.Generic;

namespace Eb {
/// <summary>
/// 实体基类：由 CEntityMgr 用工厂创建，先 Create() 再 init()，每帧 update()，销毁时 release()
/// </summary>
public abstract class CEntity
{
	// 子类有的赋 (short)/int 值，有的直接赋 _eEtType，故用 object 承接；管理器按工厂类型查找，不读此值
	public object mEntityType;
	public string mEntityTypeStr;
	public CEntityMgr mEntityMgr;

	internal short mType;                                   // 工厂给出的类型
	internal bool mDestroyed;                               // 已请求销毁：不再查找、不再收消息
	internal CEntity mParent;
	internal List<CEntity> mChildren = new List<CEntity>();

	public virtual void Create() { }
	public virtual void init() { }
	public virtual void update(float elapsed_tm) { }
	public virtual void handleMsg(int msg_id, List<object> vec_param) { }
	public virtual void release() { }

	// 订阅 UIMgr.postMsg(msg_id, ...)
	public void regMsg(int msg_id)
	{
		mEntityMgr.regMsg(msg_id, this);
	}

	public void setParent(CEntity parent)
	{
		setParent(parent, -1);
	}

	// index < 0 时挂在末尾；parent 为 null 时成为无父实体
	public void setParent(CEntity parent, int index)
	{
		if (mParent != null)
			mParent.mChildren.Remove(this);
		mParent = parent;
		if (parent == null)
			return;
		if (index < 0 || index > parent.mChildren.Count)
			parent.mChildren.Add(this);
		else
			parent.mChildren.Insert(index, this);
	}

	// 延迟销毁（连同子实体），在管理器下一次 update 中 release
	public void askDestroy()
	{
		mEntityMgr.askDestroyEntity(this);
	}
}

public class CPropertyBase
{
}
}

using System.Collections.Generic;
using UnityEngine;

namespace Eb {
/// <summary>
/// 实体管理器：按类型用工厂创建实体，分发消息，每帧更新，延迟销毁
/// </summary>
public class CEntityMgr
{
	Dictionary<short, CEntityFactory> mFactories = new Dictionary<short, CEntityFactory>();
	List<CEntity> mEntities = new List<CEntity>();
	Dictionary<int, List<CEntity>> mMsgMap = new Dictionary<int, List<CEntity>>();
	List<short> mCreateQueue = new List<short>();
	List<CEntity> mDestroyQueue = new List<CEntity>();
	List<KeyValuePair<int, List<object>>> mHeldMsgs = new List<KeyValuePair<int, List<object>>>();
	bool mCreating;

	public void regEntityFactory(CEntityFactory factory)
	{
		mFactories[factory.getEntityType()] = factory;
	}

	// 同一次 init 中请求的实体成批创建：先全部构造并 Create()，再依次 init()，
	// 这样兄弟实体在 init 中能互相找到；创建期间发出的消息在这批 init 全部结束后再投递。
	// 每种类型只有一个存活实体（都用 findFirstEntity 查找）：挂在 EtApp 下或无父的实体
	// 不随玩家注销，再次登陆时不重复创建。创建之外（点击、消息）再请求的类型换掉存活的那个：
	// 渠道登陆被拒后再点欢迎画面，重新登陆
	public void askCreateEntity(_eEtType type)
	{
		CEntity live = mCreating ? null : findFirstEntity(type);
		if (live != null)
			live.askDestroy();
		mCreateQueue.Add((short)type);
		if (mCreating)
			return;
		mCreating = true;
		try
		{
			while (mCreateQueue.Count > 0)
			{
				List<CEntity> batch = new List<CEntity>();
				foreach (short t in mCreateQueue.ToArray())
				{
					if (findFirstEntity(t) != null)
						continue;
					CEntityFactory factory;
					if (!mFactories.TryGetValue(t, out factory))
					{
						Debug.LogError("CEntityMgr: no factory for entity type " + t);
						continue;
					}
					_tEntityLoadRequest req = new _tEntityLoadRequest();
					req.entity_type = factory.getEntityTypeString();
					req.entity_guid = System.Guid.NewGuid().ToString();
					CEntity entity = factory.createEntity(this, ref req);
					entity.mEntityMgr = this;
					entity.mType = t;
					mEntities.Add(entity);
					batch.Add(entity);
				}
				mCreateQueue.Clear();
				foreach (CEntity entity in batch)
					entity.Create();
				foreach (CEntity entity in batch)
					if (!entity.mDestroyed)
						entity.init();
			}
		}
		finally
		{
			mCreating = false;
			mCreateQueue.Clear();
			List<KeyValuePair<int, List<object>>> held = new List<KeyValuePair<int, List<object>>>(mHeldMsgs);
			mHeldMsgs.Clear();
			foreach (KeyValuePair<int, List<object>> msg in held)
				postMsg(msg.Key, msg.Value);
		}
	}

	public void askDestroyEntity(CEntity entity)
	{
		if (entity.mDestroyed)
			return;
		markDestroyed(entity);
		mDestroyQueue.Add(entity);
	}

	void markDestroyed(CEntity entity)
	{
		entity.mDestroyed = true;
		foreach (CEntity child in entity.mChildren)
			markDestroyed(child);
	}

	// 第一个存活的该类型实体
	public CEntity findFirstEntity(short type)
	{
		foreach (CEntity entity in mEntities)
			if (!entity.mDestroyed && entity.mType == type)
				return entity;
		return null;
	}

	public CEntity findFirstEntity(int type) { return findFirstEntity((short)type); }
	public CEntity findFirstEntity(uint type) { return findFirstEntity((short)type); }
	public CEntity findFirstEntity(_eEtType type) { return findFirstEntity((short)type); }

	public void regMsg(int msg_id, CEntity entity)
	{
		List<CEntity> list;
		if (!mMsgMap.TryGetValue(msg_id, out list))
			mMsgMap[msg_id] = list = new List<CEntity>();
		if (!list.Contains(entity))
			list.Add(entity);
	}

	// 同步投递给订阅了 msg_id 的存活实体
	public void postMsg(int msg_id, List<object> vec_param)
	{
		if (mCreating)
		{
			mHeldMsgs.Add(new KeyValuePair<int, List<object>>(msg_id, vec_param));
			return;
		}
		List<CEntity> list;
		if (!mMsgMap.TryGetValue(msg_id, out list))
			return;
		foreach (CEntity entity in list.ToArray())
			if (!entity.mDestroyed)
				entity.handleMsg(msg_id, vec_param);
	}

	public void update(float elapsed_tm)
	{
		foreach (CEntity entity in mEntities.ToArray())
			if (!entity.mDestroyed)
				entity.update(elapsed_tm);
		while (mDestroyQueue.Count > 0)
		{
			CEntity entity = mDestroyQueue[0];
			mDestroyQueue.RemoveAt(0);
			destroyEntity(entity);
		}
	}

	// 先销毁子实体，再 release 自己并退订消息
	void destroyEntity(CEntity entity)
	{
		foreach (CEntity child in entity.mChildren.ToArray())
			destroyEntity(child);
		if (!mEntities.Remove(entity))
			return;
		entity.release();
		foreach (List<CEntity> list in mMsgMap.Values)
			list.Remove(entity);
		entity.setParent(null);
	}
}
}

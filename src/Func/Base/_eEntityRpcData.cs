/*
 * Value structs for an entity snapshot, with its typed properties and child infos, and for one
 * entity RPC frame.
 */
using System.Collections.Generic;

namespace Eb
{
	public struct _tEntityData
	{
		public _tEntityInfo info;
		public List<_tPropData> vec_prop;
		public List<_tEntityInfo> vec_child;
	};

	public struct _tEntityInfo
	{
		public string entity_type;
		public string entity_id;
	};

	public struct _tPropData
	{
		public string key;
		public _eValueType value_type;
		public System.Object value;
	};

	public struct _tEntityRpcData
	{
		public byte cmd_id;
		public short entity_type;
		public uint entity_rpcid;
		public byte from_part;
		public byte to_part;

		public byte method_id;
		/// <summary>
		/// Byte keys limit this map to 256 distinct parameter slots.
		/// </summary>
		public Dictionary<byte, System.Object> map_param;
	};
}

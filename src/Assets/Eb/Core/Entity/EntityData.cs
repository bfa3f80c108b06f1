/*
 * A value struct holding the inputs for one entity load; copies of it still share its two
 * dictionaries.
 */
using System.Collections.Generic;

namespace Eb {
public struct _tEntityLoadRequest
{
	public string serializer_name;
	public string entity_type;
	public string entity_guid;
	public Dictionary<string, object> cache_data;
	public Dictionary<string, object> map_param;
	public uint entity_rpcid;

};
}

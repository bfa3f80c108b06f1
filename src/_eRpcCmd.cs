/*
 * Command codes stored in one byte, numbered 0 to 4, with the last named Unknown.
 */
namespace Eb
{
	public enum _eRpcCmd : byte
	{
		EntityMethod = 0
		, CreateEntity
		, DestroyEntity
		, PeerInfo
		, Unknown
	};
}

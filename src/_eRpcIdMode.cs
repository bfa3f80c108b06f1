/*
 * RPC id modes numbered 0 to 2, with Leader as the default.
 */
namespace Eb
{
	public enum _eRpcIdMode
	{
		Leader = 0
		, User
		, Null
	};
}

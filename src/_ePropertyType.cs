/*
 * Property kinds Normal, List and Map, numbered 0 to 2.
 */
namespace Eb
{
	public enum _ePropertyType
	{
		Normal = 0
		, List
		, Map
	};
}

/*
 * File format codes stored in one byte, with BINARY at 0 as the default.
 */
namespace Eb
{
	public enum _eFileFormat : byte
	{
		BINARY = 0
		, TEXT
		, XML
	};
}

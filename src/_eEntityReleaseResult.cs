/*
 * Release outcomes; 0 is Success, so an unset value also reads as success.
 */
namespace Eb
{
	public enum _eEntityReleaseResult
	{
		Success = 0
		, FailedSerializerNameError
	};
}

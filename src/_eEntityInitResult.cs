/*
 * Entity init outcomes: 0 is Success, and the nonzero values name failures.
 */
namespace Eb
{
	public enum _eEntityInitResult
	{
		Success = 0
		, FailedSerializerNameError
		, FailedDbLoadError
	};
}

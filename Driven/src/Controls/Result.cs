/*
 * Lists the outcomes an operation can report: success, not valid, failed authentication, or
 * failed.
 */
namespace Driven.Controls
{
	public enum Result
	{
		Success,
		NotValid,
		FailedAuthentication,
		Failed
	}
}

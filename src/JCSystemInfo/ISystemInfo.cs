/*
 * Internal contract exposing a read-only device identifier and version string.
 */
namespace JCSystemInfo
{
	internal interface ISystemInfo
	{
		string DeviceId { get; }
		string Version { get; }
	}
}

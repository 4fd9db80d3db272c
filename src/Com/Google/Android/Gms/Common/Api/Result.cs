/*
 * Result exposes one status getter, and ResultCallback constrains its type parameter to it.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
}

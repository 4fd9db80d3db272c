/*
 * Callback that receives a single result of type R, which must implement Result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R result);
	}
}

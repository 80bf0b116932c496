/*
 * Generic callback that takes one result, constrained to types implementing Result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
    using Com.Google.Android.Gms.Common.Api;

    public interface ResultCallback<R> where R : Result
    {
        
        void onResult(R result);
    }
}

/*
 * Declares one accessor that returns a Status; ResultCallback's type argument must implement it.
 */
namespace Com.Google.Android.Gms.Common.Api
{
    using Com.Google.Android.Gms.Common.Api;

    public interface Result
    {
        
        Com.Google.Android.Gms.Common.Api.Status getStatus();
    }
}

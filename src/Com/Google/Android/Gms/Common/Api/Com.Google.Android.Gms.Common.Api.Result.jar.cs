/*
 * Play-services API result interface that exposes its Status.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Common.Api {
	public interface Result {
	    Status getStatus();
	}
}

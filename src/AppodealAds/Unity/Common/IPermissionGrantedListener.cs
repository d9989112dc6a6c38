/*
 * Receives an integer result for the external-storage-write and coarse-location permission
 * requests.
 */
namespace AppodealAds.Unity.Common {

	public interface IPermissionGrantedListener {
		
		void writeExternalStorageResponse(int result);
		
		void accessCoarseLocationResponse(int result);
	}
}

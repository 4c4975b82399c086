/*
 * Lists the possible results of an update check, success states and failure kinds alike.
 */
namespace Utilities {
	public enum ClickOnceUpdateStatus {
		NoUpdateAvailable,
		UpdateAvailable,
		UpdateRequired,
		NotDeployedViaClickOnce,
		DeploymentDownloadException,
		InvalidDeploymentException,
		InvalidOperationException,
	}
}

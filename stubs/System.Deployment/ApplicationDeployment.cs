// Stand-in for the ClickOnce API (System.Deployment.Application), which exists only on Windows:
// Mono's own System.Deployment.dll is empty. It holds just what ClickOnceUpdater and
// ProgressViewModel call, and behaves as the real API does for a program that was not started
// through ClickOnce. It is only copied next to the tests and the example; Utilities compiles
// against the framework's reference assembly.
namespace System.Deployment.Application
{
    using System.ComponentModel;

    public delegate void DeploymentProgressChangedEventHandler(object sender, DeploymentProgressChangedEventArgs e);

    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        /// <summary>
        /// A ClickOnce program runs with an activation context, which no program has here.
        /// </summary>
        public static bool IsNetworkDeployed => AppDomain.CurrentDomain.ActivationContext != null;

        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                if (!IsNetworkDeployed)
                {
                    throw new InvalidDeploymentException("Application identity is not set.");
                }

                return new ApplicationDeployment();
            }
        }

#pragma warning disable CS0067 // no deployment server here, so no update runs to raise them
        public event AsyncCompletedEventHandler UpdateCompleted;

        public event DeploymentProgressChangedEventHandler UpdateProgressChanged;
#pragma warning restore CS0067

        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            throw new PlatformNotSupportedException("No ClickOnce deployment server is reachable here.");
        }

        public bool CheckForUpdate()
        {
            return CheckForDetailedUpdate().UpdateAvailable;
        }

        public void UpdateAsync()
        {
            CheckForDetailedUpdate();
        }
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable { get; }

        public bool IsUpdateRequired { get; }
    }

    public class DeploymentProgressChangedEventArgs : ProgressChangedEventArgs
    {
        internal DeploymentProgressChangedEventArgs(int progressPercentage, object userState, long bytesCompleted, long bytesTotal)
            : base(progressPercentage, userState)
        {
            BytesCompleted = bytesCompleted;
            BytesTotal = bytesTotal;
        }

        public long BytesCompleted { get; }

        public long BytesTotal { get; }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message)
            : base(message)
        {
        }
    }
}

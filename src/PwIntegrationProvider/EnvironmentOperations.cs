using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the ODMA 2.0 IDmsEnvironment interface to access information about
    /// the DMS environment/server.
    /// </summary>
    public class EnvironmentOperations : IEnvironmentOperations
    {
        private IDmsProvider m_provider;

        /// <summary>
        /// The provider is kept for the environment calls made through this instance.
        /// </summary>
        public EnvironmentOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }

    }
}

using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the ODMA 2.0 ISatelliteDocumentOperations interface to access fuctions of the DMS for
    /// application satellite documents.
    /// </summary>
    public class SatelliteOperations : ISatelliteOperations
    {

        private IDmsProvider m_provider;
        /// <summary>
        /// The provider is kept for the satellite calls made through this instance.
        /// </summary>
        public SatelliteOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }
    }
}

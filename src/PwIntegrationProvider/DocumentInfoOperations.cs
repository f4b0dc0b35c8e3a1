using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the ODMA 2.0 IDocumentInfoOperations interface to access information about
    /// documents in the DMS.
    /// </summary>
    public class DocumentInfoOperations : IDocumentInfo
    {

        private IDmsProvider m_provider;
        /// <summary>
        /// The provider is kept for the document information calls made through this instance.
        /// </summary>
        public DocumentInfoOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }

    }

}

using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the ODMA 2.0 IfolderOperations interface to access folder specific functions of ODMA
    /// </summary>
    public class FolderOperations : IFolderOperations
    {

        private IDmsProvider m_provider;        
        /// <summary>
        /// The provider is kept for the folder calls made through this instance.
        /// </summary>
        public FolderOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }
    }
}

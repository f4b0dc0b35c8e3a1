using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the DmsApi IDocumentOperations interface to access functions of the DMS that operate on one or more
    /// documents of the current Connection.
    /// </summary>
    public class DocumentOperations : IDocumentOperations
    {

        /** private fields **/
        private IDmsProvider m_provider;


        private int GetOpenFlags(OpenDocumentMode mode)
        {
            // Flag 16 is always set; the mode bits only add to it.
            int flags = 16;
            if (OpenDocumentMode.READ_DOCUMENT_FROM_REPOSITORY == (mode & OpenDocumentMode.READ_DOCUMENT_FROM_REPOSITORY))
            {
                // Each mode bit is tested on its own, so both can be set at once giving 16 | 2 | 1
                // = 19.
                flags = (flags | 2);
            }
            if (OpenDocumentMode.NO_DOWNLOAD == (mode & OpenDocumentMode.NO_DOWNLOAD))
            {
                flags = (flags | 1);
            }
            return flags;
        }

        public DocumentOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }

    }
} // end of namespace

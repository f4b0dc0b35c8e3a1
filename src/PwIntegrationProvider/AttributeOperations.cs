using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the ODMA 2.0 IAttributeOperations interface to handle document attributes
    /// </summary>

    public class AttributeOperations : IAttributeOperations
    {
        private IDmsProvider m_provider;
        public virtual string DefaultMapping
        {
            // With no other mapping set, only the document GUID attribute is mapped.
            get { return "<odma_DocumentGUID />"; }
        }

        public AttributeOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }

    }

}

using System.Collections.Generic;
using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    public partial class ReferenceOperations : IReferenceOperations
    {
        private IDmsProvider m_provider;

        public ReferenceOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }

        /// <summary>
        /// An update is handled as an add, so Add must accept a reference that already exists.
        /// </summary>
        public virtual bool Update(string masterOdmaid, ReferenceInformation refinfo)
        {   // we simply forward to add function
            return this.Add(masterOdmaid, refinfo);
        }


        /// <summary>
        /// Only the element id of refinfo is used to find the link to delete.
        /// </summary>
        public virtual bool Remove(string masterOdmaid, ReferenceInformation refinfo)
        {   // delete the link, using the elementid of the reference
            return this.Remove(masterOdmaid, refinfo.ElementID);
        }
    }
}

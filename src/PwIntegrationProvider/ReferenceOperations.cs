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

        /// <summary>
        /// Attaches the reference to the referenced document; an existing reference with the same
        /// element id is replaced.
        /// </summary>
        public virtual bool Add(string masterOdmaid, ReferenceInformation refinfo)
        {
            return Module1.aaApi_SetReference(masterOdmaid, refinfo.ElementID, refinfo.ReferencedOdmaid) != 0;
        }

        /// <summary>
        /// False where the master has no reference with this element id.
        /// </summary>
        public virtual bool Remove(string masterOdmaid, ulong elementId)
        {
            return Module1.aaApi_DeleteReference(masterOdmaid, elementId) != 0;
        }
    }
}

using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the IWorkflowOperations interface to access fuctions of the DMS' workflow capabilities.
    /// </summary>
    public class WorkflowOperations : IWorkflowOperations
    {
        private IDmsProvider m_provider;

        /// <summary>
        /// The provider is kept for the workflow calls made through this instance.
        /// </summary>
        public WorkflowOperations(IDmsProvider provider)
        {
            m_provider = provider;
        }
    }
}

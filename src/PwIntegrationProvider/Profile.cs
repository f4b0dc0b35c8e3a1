using System.Collections.Generic;
using DmsApi;
using DmsApi.Interfaces;


namespace PwIntegrationProvider
{
    /// <summary>
    /// This implements the ODMA1.0 compatible SPI
    /// </summary>
    public class Profile : IConnection
    {

        private unsafe void* m_hDataSource;
        private string m_sDataSource;
        private IDmsProvider m_provider;
        /// <summary>
        /// The two maps give lookups in both directions and must be kept in step with each other.
        /// </summary>
        private Dictionary<string, string> m_OdmaIdToFilename;
        private Dictionary<string, string> m_FilenameToOdmaId;
        private bool m_cacheEnabled;

        /// <summary>
        /// Only the handle and provider are set here; the name, both maps and the cache flag keep
        /// their defaults until set elsewhere.
        /// </summary>
        public unsafe Profile(IDmsProvider provider, void* hDataSource)
        {
            m_hDataSource = hDataSource;
            m_provider = provider;
        }


        #region IConnection overrides
        #region general returns for all parts of interface

        /// <summary>
        /// return if caching is allowed: implementation MUST understand that cache
        /// does not only relate to tables/lists, but ralso to metadata
        /// </summary>
        /// <returns>true if caching is supported</returns>
        public virtual bool EnableCaching
        {
            // Callers must treat cached metadata as well as lists as possibly stale when this is
            // true.
            get { return m_cacheEnabled; }
        }
        #endregion
        #endregion  // IConnection

    }   // end of public class Profile
} // end of namespace

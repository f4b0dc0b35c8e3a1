using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DmsApi;
using DmsApi.Interfaces;

namespace PwIntegrationProvider
{
    public class PollingSet
        : IPollingSet, IDisposable
    {
        // -------------------- private members --------------------------
        private List<string> m_documents; //< the documents to poll for changes
        private uint m_milliseconds; //< the polling interval in milliseconds
        private bool m_bStarted; //< true while the polling is active
        private UInt32 m_cookieId; //< our cookie id which is passed back on all changed callbacks
        /// <summary>
        /// Static map from cookie id to set, shared by every PollingSet; it is not locked.
        /// </summary>
        private static Dictionary<int, PollingSet> m_setByCookiesId = new Dictionary<int, PollingSet>();

        /// <summary>
        /// Ids start at 1 and grow by one per set, so no two live sets share a cookie.
        /// </summary>
        static UInt32 m_LastCookieId = 1;

        private IDmsProvider m_provider;
        private DocumentChangedEventHandler m_documentChanged;
        // -------------------- public members --------------------------

        public PollingSet(IDmsProvider provider)
        {
            //we want the polling API as start/stop and kind of events, but currently we can not subscribe to events only in active manner
            //we query one after ach other, that used to kill those pw servers that comeback in the past. Hence, we make this operation on demand by init it to
            // a high value.
            m_milliseconds = 60000;
            m_bStarted = false;
            m_provider = provider;
            m_cookieId = m_LastCookieId;
            m_LastCookieId = m_LastCookieId + 1;

            // Add throws if the cookie is already in the map, for example after the counter wraps.
            m_setByCookiesId.Add((int)m_cookieId, this);

            m_documents = new List<string>();
        }

        private void RemoveFromPollingSets()
        {
            m_setByCookiesId.Remove((int)m_cookieId);
        }

        #region C# declared events

        /// <summary>
        /// The set leaves the cookie map only when disposed; without Dispose it stays reachable
        /// through the static map.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //remove yourself from the poling sets list
                m_setByCookiesId.Remove((int)m_cookieId);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual event DocumentChangedEventHandler DocumentChanged
        {
            // Synchronized locks the instance, so add and remove cannot lose a handler to a race.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_documentChanged = (DocumentChangedEventHandler)Delegate.Combine(m_documentChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_documentChanged = (DocumentChangedEventHandler)Delegate.Remove(m_documentChanged, value); }
        }

        [SpecialName]
        protected virtual void raise_DocumentChanged(object sender, DocumentChangedEventArgs e)
        {
            // The delegate is copied first so a handler removed on another thread cannot turn it
            // null between the check and the call.
            DocumentChangedEventHandler documentChangedEventHandler = m_documentChanged;
            if (documentChangedEventHandler != null) {
                documentChangedEventHandler(sender, e);
            }
        }
        #endregion



    }

}

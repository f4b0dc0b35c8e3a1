/*
 * Provider implements IDmsProvider as the entry point that hands out operation objects for
 * storage, references, satellites, documents, document info, attributes, folders, environment,
 * workflow and UI. Each of these objects is created on first request with a back-reference to this
 * provider and then reused. Queries such as login state, culture code, captive use, audit trail
 * and the reference dialog call straight through to native functions on Module1 and are not cached
 * here. Construction sets Module1.ProviderCreated, records the instance in a static field, and
 * creates two empty lookup maps. DocumentOpened handlers live in one multicast delegate that
 * raise_DocumentOpened invokes, and every feature-usage overload ends in the three-argument one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections.Generic;
using Microsoft.VisualC;
using DmsApi.Interfaces;
using DmsApi.Storage;

namespace PwIntegrationProvider
{
  public partial class Provider : IDmsProvider
	{
		[SpecialName]
		protected virtual void raise_DocumentOpened(object sender, DocumentOpenedEventArgs e)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot leave a null delegate to invoke.
			DocumentOpenedEventHandler documentOpened = m_documentOpened;
			if (documentOpened != null)
			{
				documentOpened.Invoke(sender, e);
			}
		}

		public Provider()
		{
			// Caching starts disabled, and EnableCaching returns this flag unchanged.
			m_cacheEnabled = false;
			unsafe {
				m_pApp = null;
            }
            Module1.ProviderCreated = true;
            // Each new Provider overwrites this static reference, so when several instances exist
            // it points at the most recently constructed one.
            m_lastInitialiseProvider = this;
            m_OdmaIdToFilename = new Dictionary<string, string>();
            m_FilenameToOdmaId = new Dictionary<string, string>();
        }

		public virtual event DocumentOpenedEventHandler DocumentOpened
		{
			// Synchronized locks on this provider instance, so concurrent add and remove calls
			// cannot lose a handler while the combined delegate is rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Delegate.Combine with a null field returns just the new handler, so the first
				// subscriber needs no special case.
				m_documentOpened = (DocumentOpenedEventHandler)Delegate.Combine(m_documentOpened, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_documentOpened = (DocumentOpenedEventHandler)Delegate.Remove(m_documentOpened, value);
			}
		}

		public virtual DocumentStorage Storage
		{
			get
			{
				// Built on first access with this provider as owner and reused afterwards; the
				// operation properties below follow the same pattern.
				if (m_storage == null)
				{
					m_storage = new DocumentStorage(this);
				}
				return m_storage;
			}
		}

		public virtual IReferenceOperations References
		{
			get
			{
				if (m_refOperations == null)
				{
					m_refOperations = new ReferenceOperations(this);
				}
				return m_refOperations;
			}
		}

		public virtual ISatelliteOperations Satellites
		{
			get
			{
				if (m_satOperations == null)
				{
					m_satOperations = new SatelliteOperations(this);
				}
				return m_satOperations;
			}
		}

		public virtual IDocumentOperations Document
		{
			get
			{
				if (m_docOperations == null)
				{
					m_docOperations = new DocumentOperations(this);
				}
				return m_docOperations;
			}
		}

		public virtual IDocumentInfo DocumentInfo
		{
			get
			{
				if (m_docinfoOperations == null)
				{
					m_docinfoOperations = new DocumentInfoOperations(this);
				}
				return m_docinfoOperations;
			}
		}

		public virtual IAttributeOperations Attributes
		{
			get
			{
				if (m_attrOperations == null)
				{
					m_attrOperations = new AttributeOperations(this);
				}
				return m_attrOperations;
			}
		}

		public virtual IFolderOperations Folder
		{
			get
			{
				if (m_folderOperations == null)
				{
					m_folderOperations = new FolderOperations(this);
				}
				return m_folderOperations;
			}
		}

		public virtual IEnvironmentOperations Environment
		{
			get
			{
				if (m_EnvironmentOperations == null)
				{
					m_EnvironmentOperations = new EnvironmentOperations(this);
				}
				return m_EnvironmentOperations;
			}
		}

		public virtual IWorkflowOperations Workflow
		{
			get
			{
				if (m_WorkflowOperations == null)
				{
					m_WorkflowOperations = new WorkflowOperations(this);
				}
				return m_WorkflowOperations;
			}
		}

		public virtual IDmsUI UI
		{
			get
			{
				if (m_dmsUI == null)
				{
					m_dmsUI = new DmsUI(this);
				}
				return m_dmsUI;
			}
		}

		public virtual IPollingSet CreatePollingSet()
		{
			// Unlike the cached properties above, each call builds a fresh PollingSet, so separate
			// callers never share one.
			return new PollingSet(this);
		}

		public virtual bool EnableCaching
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_cacheEnabled;
			}
		}

		public unsafe virtual string CurrentWinCultureCode
		{
			get
			{
				// The native call returns a character pointer, which is copied into a new managed
				// string on every read.
				return new string(Module1.aaApi_GetWinCultureCode());
			}
		}

		public virtual string CurrentOperation
		{
			get
			{
				return m_currentOperationName;
			}
		}

		public virtual bool IsLoggedIn
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.IsLoggedIn();
			}
		}

		public virtual bool IsUseCaptive
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Only an exact return of 1 counts as true; any other value gives false.
				return 1 == Module1.aaApi_GetUserNumericSetting(139);
			}
		}

		public virtual bool IsAuditTrailEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int num = Module1.aaApi_GetUserNumericSetting(252);
				// A -1 result is treated as no flags set. For example, -1 becomes 0 and bit 2 is
				// clear, so the result is false; 6 has bit 2 set, so the result is true only if
				// the audit logging setting also returns 1.
				if (num == -1)
				{
					num = 0;
				}
				if (1 == Module1.aaApi_GetAuditLoggingSetting(2, 1007) && (num & 2) != 0)
				{
					return true;
				}
				return false;
			}
		}

		public virtual bool IsSelectReferenceDialogEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return 1 == Module1.aaApi_GetGUISetting(7);
			}
		}

		public virtual void RecordFeatureUsage(string featureName)
		{
			// A null application makes the three-argument overload substitute
			// m_featureTrackingApplication, and the null document id is passed on as is.
			RecordFeatureUsageWithDocument(null, featureName, null);
		}

		public virtual void RecordFeatureUsageWithDocument(string featureName, string documentOdmaid)
		{
			RecordFeatureUsageWithDocument(null, featureName, documentOdmaid);
		}

		/// <summary>
		/// A null application falls back to the provider's own feature-tracking application.
		/// </summary>
		public virtual void RecordFeatureUsageWithDocument(string application, string featureName, string documentOdmaid)
		{
			Module1.aaApi_RecordFeatureUsage(application ?? m_featureTrackingApplication, featureName, documentOdmaid);
		}

		private DocumentStorage m_storage;

		private IReferenceOperations m_refOperations;

		private ISatelliteOperations m_satOperations;

		private IDocumentOperations m_docOperations;

		private IDocumentInfo m_docinfoOperations;

		private IAttributeOperations m_attrOperations;

		private IFolderOperations m_folderOperations;

		private IDmsUI m_dmsUI;

		private IEnvironmentOperations m_EnvironmentOperations;

		private IWorkflowOperations m_WorkflowOperations;

		private string m_currentOperationName;

		private string m_Application;

		private string m_LoggerName;

		private bool m_cacheEnabled;

		private string m_featureTrackingApplication;

		private unsafe wpsWOdm_Connection_class* m_pApp;

		private DocumentOpenedEventHandler m_documentOpened;

        private static Provider m_lastInitialiseProvider = null; // static ref to last class init in dll


        /// <summary>
        /// The two maps run in opposite directions, one keyed by id and one by filename, and both
        /// start empty for each instance.
        /// </summary>
        private Dictionary<string, string> m_OdmaIdToFilename;

		private Dictionary<string, string> m_FilenameToOdmaId;
	}
}

using System;
using System.IO;
using DmsApi;
using DmsApi.Interfaces;
using PwIntegrationProvider;
using Xunit;

// The DMS client stand-in reads one process-wide settings file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PwIntegrationProvider.Tests
{
    public class ProviderTests : IDisposable
    {
        private readonly string m_settings = Path.GetTempFileName();
        /// <summary>
        /// This initializer runs before the constructor sets AAAPI_SETTINGS. The tests therefore
        /// rely on settings being read when each member is used, not when the provider is built.
        /// </summary>
        private readonly IDmsProvider m_provider = new Provider();

        public ProviderTests()
        {
            // Environment variables are process-wide, so each test sets this one again to point at
            // its own file.
            Environment.SetEnvironmentVariable("AAAPI_SETTINGS", m_settings);
        }

        public void Dispose()
        {
            File.Delete(m_settings);
        }

        private void Settings(params string[] lines)
        {
            File.WriteAllLines(m_settings, lines);
        }

        [Fact]
        public void HandlersAreCreatedOnceAndPollingSetsOnEachCall()
        {
            // Assert.Same checks reference identity, so each handler property must hand back one
            // cached object. CreatePollingSet must build a new set on every call.
            Assert.Same(m_provider.Storage, m_provider.Storage);
            Assert.Same(m_provider.References, m_provider.References);
            Assert.Same(m_provider.Satellites, m_provider.Satellites);
            Assert.Same(m_provider.Document, m_provider.Document);
            Assert.Same(m_provider.DocumentInfo, m_provider.DocumentInfo);
            Assert.Same(m_provider.Attributes, m_provider.Attributes);
            Assert.Same(m_provider.Folder, m_provider.Folder);
            Assert.Same(m_provider.Environment, m_provider.Environment);
            Assert.Same(m_provider.Workflow, m_provider.Workflow);
            Assert.Same(m_provider.UI, m_provider.UI);
            Assert.Equal("<odma_DocumentGUID />", m_provider.Attributes.DefaultMapping);
            IPollingSet first = m_provider.CreatePollingSet();
            IPollingSet second = m_provider.CreatePollingSet();
            Assert.NotSame(first, second);
            ((IDisposable)first).Dispose();
            ((IDisposable)second).Dispose();
        }

        /// <summary>
        /// Subclassing is how the test reaches raise_DocumentChanged, which IPollingSet does not
        /// expose.
        /// </summary>
        private class RaisingPollingSet : PollingSet
        {
            public RaisingPollingSet(IDmsProvider provider) : base(provider)
            {
            }

            public void Raise()
            {
                raise_DocumentChanged(this, new DocumentChangedEventArgs());
            }
        }

        [Fact]
        public void PollingSetCallsOnlyTheSubscribedHandlers()
        {
            int calls = 0;
            DocumentChangedEventHandler handler = (sender, e) => calls++;
            using (RaisingPollingSet set = new RaisingPollingSet(m_provider))
            {
                set.DocumentChanged += handler;
                set.Raise();
                set.DocumentChanged -= handler;
                set.Raise();
            }
            // The first raise runs the handler, making calls 1. The second raise comes after
            // removal, so it must run nothing and must not throw with no subscribers. The count
            // therefore stays at 1.
            Assert.Equal(1, calls);
        }

        [Fact]
        public void SettingsHoldOnlyForTheirExactValues()
        {
            // Audit flag trace: audit 1 with user.252=3 gives true, audit 1 with 1 gives false,
            // audit 2 with 2 gives false, and audit 1 with no user.252 gives false.
            Settings("user.139=1", "gui.7=1", "user.252=3", "audit.2.1007=1", "culture=de-AT");
            Assert.True(m_provider.IsUseCaptive);
            Assert.True(m_provider.IsSelectReferenceDialogEnabled);
            Assert.True(m_provider.IsAuditTrailEnabled);
            Assert.Equal("de-AT", m_provider.CurrentWinCultureCode);

            Settings("user.139=2", "gui.7=2", "user.252=1", "audit.2.1007=1");
            Assert.False(m_provider.IsUseCaptive);
            Assert.False(m_provider.IsSelectReferenceDialogEnabled);
            Assert.False(m_provider.IsAuditTrailEnabled);
            // With no culture line, the code reads as an empty string, not null.
            Assert.Equal("", m_provider.CurrentWinCultureCode);

            Settings("user.252=2", "audit.2.1007=2");
            Assert.False(m_provider.IsAuditTrailEnabled);

            // An absent user setting reads -1, which counts as 0 and so sets no audit bit.
            Settings("audit.2.1007=1");
            Assert.False(m_provider.IsAuditTrailEnabled);
        }

        [Fact]
        public void IsLoggedInNeedsAUser()
        {
            Settings("user=demo");
            Assert.True(m_provider.IsLoggedIn);
            Settings("user.139=1");
            // The second Settings call replaces user=demo, so with only an unrelated setting left,
            // login must read false.
            Assert.False(m_provider.IsLoggedIn);
        }

        [Fact]
        public void FeatureUsageIsRecordedWithItsDocument()
        {
            string log = Path.GetTempFileName();
            Settings("usage.log=" + log);
            m_provider.RecordFeatureUsage("Print");
            m_provider.RecordFeatureUsageWithDocument("Save", "doc-7");
            // Each log line holds application, feature and document separated by tabs. The first
            // field is empty in both lines, and the document field is empty for the call without a
            // document.
            Assert.Equal(new[] { "\tPrint\t", "\tSave\tdoc-7" }, File.ReadAllLines(log));
            File.Delete(log);
        }

        [Fact]
        public void ReferencesAreReplacedOnUpdateAndRemovedOnce()
        {
            ReferenceInformation reference = new ReferenceInformation { ElementID = 42, ReferencedOdmaid = "ref-1" };
            Assert.True(m_provider.References.Update("master-1", reference));
            reference.ReferencedOdmaid = "ref-2";
            // The same master and element 42 succeed twice, so an existing reference is replaced
            // rather than rejected.
            Assert.True(m_provider.References.Update("master-1", reference));
            // Removal is keyed by master and element. The wrong master fails, the right one
            // succeeds once, a repeat fails, and element 7 was never added.
            Assert.False(m_provider.References.Remove("master-2", reference));
            Assert.True(m_provider.References.Remove("master-1", reference));
            Assert.False(m_provider.References.Remove("master-1", reference));
            Assert.False(m_provider.References.Remove("master-1", new ReferenceInformation { ElementID = 7 }));
        }

        [Fact]
        public void SelectFolderSetsTheFolderOnlyWhenConfirmed()
        {
            string folderOdmaid = "folder-1";
            Settings("folder=folder-2");
            Assert.Equal(DmsDialogResult.OK, m_provider.UI.SelectFolder("Pick", false, true, ref folderOdmaid));
            Assert.Equal("folder-2", folderOdmaid);
            Settings("culture=en-US");
            // With no folder line the dialog gives Cancel, and the ref keeps folder-2, the value
            // left by the first call, not the original folder-1.
            Assert.Equal(DmsDialogResult.Cancel, m_provider.UI.SelectFolder("Pick", false, true, ref folderOdmaid));
            Assert.Equal("folder-2", folderOdmaid);
        }
    }
}

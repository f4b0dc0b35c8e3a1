// Stand-in for the host API (DmsApi.dll): the interfaces that the provider implements, with the
// members that its classes declare.
using System;
using DmsApi.Storage;

namespace DmsApi.Interfaces
{
    public delegate void DocumentOpenedEventHandler(object sender, DocumentOpenedEventArgs e);

    public class DocumentOpenedEventArgs : EventArgs
    {
    }

    public interface IDmsProvider
    {
        event DocumentOpenedEventHandler DocumentOpened;
        DocumentStorage Storage { get; }
        IReferenceOperations References { get; }
        ISatelliteOperations Satellites { get; }
        IDocumentOperations Document { get; }
        IDocumentInfo DocumentInfo { get; }
        IAttributeOperations Attributes { get; }
        IFolderOperations Folder { get; }
        IEnvironmentOperations Environment { get; }
        IWorkflowOperations Workflow { get; }
        IDmsUI UI { get; }
        IPollingSet CreatePollingSet();
        bool EnableCaching { get; }
        string CurrentWinCultureCode { get; }
        string CurrentOperation { get; }
        bool IsLoggedIn { get; }
        bool IsUseCaptive { get; }
        bool IsAuditTrailEnabled { get; }
        bool IsSelectReferenceDialogEnabled { get; }
        void RecordFeatureUsage(string featureName);
        void RecordFeatureUsageWithDocument(string featureName, string documentOdmaid);
        void RecordFeatureUsageWithDocument(string application, string featureName, string documentOdmaid);
    }

    public interface IReferenceOperations
    {
        bool Add(string masterOdmaid, ReferenceInformation refinfo);
        bool Update(string masterOdmaid, ReferenceInformation refinfo);
        bool Remove(string masterOdmaid, ReferenceInformation refinfo);
        bool Remove(string masterOdmaid, ulong elementId);
    }

    public interface ISatelliteOperations
    {
    }

    public interface IDocumentOperations
    {
    }

    public interface IDocumentInfo
    {
    }

    public interface IAttributeOperations
    {
        string DefaultMapping { get; }
    }

    public interface IFolderOperations
    {
    }

    public interface IEnvironmentOperations
    {
    }

    public interface IWorkflowOperations
    {
    }

    public interface IDmsUI
    {
        DmsDialogResult SelectFolder(string Title, bool canCreateNew, bool allowLocalSelection, ref string folderOdmaid);
        DmsDialogResult SelectFolder(string Title, bool canCreateNew, bool allowLocalSelection, ref string folderOdmaid, bool extendedOptions);
    }

    public interface IPollingSet
    {
        event DocumentChangedEventHandler DocumentChanged;
    }

    public interface IConnection
    {
        bool EnableCaching { get; }
    }

    public interface IFormatSelectionForm
    {
    }
}

// Stand-in for the host API (DmsApi.dll): the event types, data classes and enums that the
// provider uses.
using System;
using DmsApi.Interfaces;

namespace DmsApi
{
    public delegate void DocumentChangedEventHandler(object sender, DocumentChangedEventArgs e);

    public class DocumentChangedEventArgs : EventArgs
    {
    }

    public class ReferenceInformation
    {
        public ulong ElementID { get; set; }
        public string ReferencedOdmaid { get; set; }
    }

    [Flags]
    public enum OpenDocumentMode
    {
        READ_DOCUMENT_FROM_REPOSITORY = 1,
        NO_DOWNLOAD = 2
    }

    public enum DmsDialogResult
    {
        OK = 1,
        Cancel = 2
    }

    public enum SaveFormat
    {
    }
}

namespace DmsApi.Storage
{
    public class DocumentStorage
    {
        public DocumentStorage(IDmsProvider provider)
        {
        }
    }
}

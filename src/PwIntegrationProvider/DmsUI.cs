/*
 * Opens the DMS folder-selection dialog through Module1.aaApi_SelectFolderDialog, packing three
 * caller flags into one options bitmask and passing a 1024-character buffer seeded with the
 * current folder id. The three-argument overload passes extendedOptions as false.
 */
using System.Collections.Generic;
using System.Text;
using DmsApi;
using DmsApi.Interfaces;
using System.Windows.Forms;

namespace PwIntegrationProvider
{
    /// <summary>
    /// Bundles a list of SaveFormat values with an IFormatSelectionForm, the value type stored in
    /// s_saveAsInfos.
    /// </summary>
    public class SaveAsCallBackInfo
    {
        public List<SaveFormat> Formats;
        public IFormatSelectionForm Dlg;
    }

    /// <summary>
    /// This implements the ODMA 1.0 compatible SPI.
    /// </summary>
    public partial class DmsUI : IDmsUI
    {


        private IDmsProvider m_provider;


        /// <summary>
        /// Static, so one int-keyed map is shared by every DmsUI instance in the process.
        /// </summary>
        static public readonly Dictionary<int, SaveAsCallBackInfo> s_saveAsInfos = new Dictionary<int, SaveAsCallBackInfo>();
        static public int s_LastUsedFormatHandelr = 1;

        public DmsUI(IDmsProvider provider)
        {
            m_provider = provider;
        }

        #region IDmsUI overrides
        public virtual DmsDialogResult SelectFolder(string Title, bool canCreateNew, bool allowLocalSelection, ref string folderOdmaid)
        {
            return SelectFolder(Title, canCreateNew, allowLocalSelection, ref folderOdmaid, false);
        }

        /// <summary>
        /// Shows the DMS folder-selection dialog; folderOdmaid changes only when it is confirmed.
        /// </summary>
        public virtual DmsDialogResult SelectFolder(string Title, bool canCreateNew, bool allowLocalSelection, ref string folderOdmaid, bool extendedOptions)
        {
            // Each flag owns its own bit: canCreateNew and extendedOptions true with
            // allowLocalSelection false give 1 | 4 = 5.
            int options = (canCreateNew ? 1 : 0) | (allowLocalSelection ? 2 : 0) | (extendedOptions ? 4 : 0);
            StringBuilder folder = new StringBuilder(folderOdmaid, 1024);
            // Zero is the only result treated as Cancel; any other value returns OK with the
            // buffer's text.
            if (Module1.aaApi_SelectFolderDialog(Title, options, folder, folder.Capacity) == 0)
            {
                return DmsDialogResult.Cancel;
            }
            folderOdmaid = folder.ToString();
            return DmsDialogResult.OK;
        }
        #endregion

    }
}

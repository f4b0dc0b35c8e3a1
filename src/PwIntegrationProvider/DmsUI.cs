using System.Collections.Generic;
using DmsApi;
using DmsApi.Interfaces;
using System.Windows.Forms;

namespace PwIntegrationProvider
{
    public class SaveAsCallBackInfo
    {
        public List<SaveFormat> Formats;
        public IFormatSelectionForm Dlg;
    }

    ;
    /// <summary>
    /// This implements the ODMA 1.0 compatible SPI.
    /// </summary>
    public partial class DmsUI : IDmsUI
    {


        private IDmsProvider m_provider;


        /// <summary>
        /// Static, so every DmsUI instance shares this table of save-as callbacks keyed by handle.
        /// </summary>
        static public readonly Dictionary<int, SaveAsCallBackInfo> s_saveAsInfos = new Dictionary<int, SaveAsCallBackInfo>();
        static public int s_LastUsedFormatHandelr = 1;

        public DmsUI(IDmsProvider provider)
        {
            m_provider = provider;
        }

        #region IDmsUI overrides
        /// <summary>
        /// Forwards with false for the last argument of the five-argument overload.
        /// </summary>
        public virtual DmsDialogResult SelectFolder(string Title, bool canCreateNew, bool allowLocalSelection, ref string folderOdmaid)
        {
            return SelectFolder(Title, canCreateNew, allowLocalSelection, ref folderOdmaid, false);
        }
        #endregion

    }
}

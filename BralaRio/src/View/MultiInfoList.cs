using System.Collections.Generic;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// The files of one upload, one InfoItemRow each, in the order they were added; a row's delete
    /// button takes it out of the list.
    /// </summary>
    public partial class MultiInfoList : UserControl
    {
        public List<InfoItemRow> itemlist = new List<InfoItemRow>();

        public MultiInfoList()
        {
            InitializeComponent();
        }

        public void SetListFileItem(InfoItemRow item)
        {
            itemlist.Add(item);
            item.curInfoItemRowClickedCallBack += RemoveListFileItem;
            panel_list.Controls.Add(item);
            // Docked rows stack in reverse z-order, so each new row goes to the front to stay last.
            item.BringToFront();
        }

        private void RemoveListFileItem(InfoItemRow item)
        {
            itemlist.Remove(item);
            panel_list.Controls.Remove(item);
            item.Dispose();
        }
    }
}

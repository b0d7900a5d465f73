/*
 * Shows the image at a given URL in a web browser that fills the skinned form.
 */
using CCWin;
using System;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.UtilityHelper;
using BralaRio.View.CustomControl;

namespace BralaRio.View
{
    public partial class FrmImgViewer : CCWin.CCSkinMain
    {
        public FrmImgViewer(string url)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates webBrowser; a malformed or relative
            // URL throws UriFormatException here.
            webBrowser.Url = new Uri(url);
        }

        private void FrmImgViewer_Load(object sender, EventArgs e)
        {

        }
    }
}

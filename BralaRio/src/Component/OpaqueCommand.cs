using System.Windows.Forms;

namespace BralaRio.Component
{
    /// <summary>
    /// Shows and hides an OpaqueLayer (a see-through cover with a loading image and a text) over a
    /// control. One command keeps one layer; showing it over another control moves the layer there.
    /// </summary>
    public class OpaqueCommand
    {
        private OpaqueLayer m_OpaqueLayer;

        /// <summary>Covers the control with the layer: alpha 0..254, the loading image, and the text.</summary>
        public void ShowOpaqueLayer(Control control, int alpha = 125, bool isShowLoadingImage = true, string info = "")
        {
            if (control == null)
                return;
            if (control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(() => ShowOpaqueLayer(control, alpha, isShowLoadingImage, info)));
                return;
            }
            if (m_OpaqueLayer == null || m_OpaqueLayer.IsDisposed)
            {
                m_OpaqueLayer = new OpaqueLayer(alpha, isShowLoadingImage, info);
                m_OpaqueLayer.Dock = DockStyle.Fill;
            }
            else
            {
                m_OpaqueLayer.SetPicVisible(isShowLoadingImage);
                m_OpaqueLayer.SetShowInfo(info);
            }
            if (m_OpaqueLayer.Parent != control)
                control.Controls.Add(m_OpaqueLayer);
            m_OpaqueLayer.Visible = true;
            m_OpaqueLayer.BringToFront();
        }

        /// <summary>Hides the layer; the control it covers may be given or left null.</summary>
        public void HideOpaqueLayer(Control control = null)
        {
            if (m_OpaqueLayer == null || m_OpaqueLayer.IsDisposed)
                return;
            if (m_OpaqueLayer.InvokeRequired)
            {
                m_OpaqueLayer.Invoke(new MethodInvoker(() => HideOpaqueLayer(control)));
                return;
            }
            m_OpaqueLayer.Visible = false;
        }

        public void SetLoadingVisible(bool visible)
        {
            m_OpaqueLayer?.SetPicVisible(visible);
        }

        public void UpdateShowText(string text)
        {
            m_OpaqueLayer?.SetShowInfo(text);
        }

        /// <summary>Repaints the layer.</summary>
        public void Refresh()
        {
            if (m_OpaqueLayer == null || m_OpaqueLayer.IsDisposed)
                return;
            if (m_OpaqueLayer.InvokeRequired)
                m_OpaqueLayer.Invoke(new MethodInvoker(m_OpaqueLayer.Refresh));
            else
                m_OpaqueLayer.Refresh();
        }
    }
}

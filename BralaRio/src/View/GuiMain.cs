using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// Base of the borderless tool and dialog forms. A companion "skin" form, a see-through dark
    /// frame a few pixels larger, lies behind the form and follows it while IsShowSkin is true.
    /// </summary>
    public class GuiMain : Form
    {
        private bool isShowSkin = true;

        public GuiMain()
        {
            FormBorderStyle = FormBorderStyle.None;
            skin = new GuiMainSkin(this);
        }

        /// <summary>The shadow form behind this one.</summary>
        public GuiMainSkin skin { get; private set; }

        /// <summary>When this form is a child control, the skin becomes a child of the same parent.</summary>
        public bool IsSkinCanAddToMainParent { get; set; } = true;

        /// <summary>The skin is placed from this form's screen position even when it is a child.</summary>
        public bool IsUseScreenPoint { get; set; }

        /// <summary>The screen the forms are laid out on.</summary>
        public Screen PrimaryScreen { get { return Screen.PrimaryScreen; } }

        public bool IsShowSkin
        {
            get { return isShowSkin; }
            set
            {
                isShowSkin = value;
                UpdateSkin();
            }
        }

        /// <summary>Raises the skin, then this form above it.</summary>
        public void BringSkinToFront()
        {
            if (skin.Visible)
                skin.BringToFront();
            BringToFront();
        }

        private void UpdateSkin()
        {
            if (skin == null || skin.IsDisposed)
                return;
            bool show = isShowSkin && Visible && !IsDisposed;
            if (show)
                skin.SetLocation();
            skin.Visible = show;
            if (show)
                BringToFront();
            // Under Mono a skin window, mapped just now, lies above the form's window (this form's, or
            // the popup's that hosts it) until that is raised once both are up.
            if (show && skin.TopLevel && IsHandleCreated)
                BeginInvoke(new MethodInvoker(() => (TopLevelControl ?? this).BringToFront()));
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateSkin();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (skin != null && skin.Visible)
                skin.SetLocation();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (skin != null && skin.Visible)
                skin.SetLocation();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && skin != null)
                skin.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The shadow form of a GuiMain: a dark, see-through frame around it, never activated.</summary>
    public class GuiMainSkin : Form
    {
        private const int ShadowWidth = 4;
        private readonly GuiMain main;

        public GuiMainSkin(GuiMain main)
        {
            this.main = main;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.2;
            Enabled = false;
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        /// <summary>Places the skin around its form: beside it in the form's parent, or on the screen.</summary>
        public void SetLocation()
        {
            Rectangle bounds;
            var parent = main.Parent;
            if (!main.TopLevel && parent != null && main.IsSkinCanAddToMainParent && !main.IsUseScreenPoint)
            {
                if (TopLevel)
                {
                    TopLevel = false;
                    BackColor = Color.FromArgb(210, 210, 210);
                    parent.Controls.Add(this);
                }
                bounds = main.Bounds;
            }
            else
            {
                bounds = main.TopLevel || parent == null ? main.Bounds : parent.RectangleToScreen(main.Bounds);
            }
            Bounds = Rectangle.Inflate(bounds, ShadowWidth, ShadowWidth);
            // Only the frame around the form is the skin's: its middle lets the form and clicks through.
            var ring = new Region(new Rectangle(Point.Empty, Size));
            ring.Exclude(new Rectangle(ShadowWidth, ShadowWidth, bounds.Width, bounds.Height));
            Region = ring;
            if (!TopLevel)
                SendToBack();
        }
    }
}

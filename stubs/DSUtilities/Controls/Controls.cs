// Stand-in for the controls of the maker's utility library (DSUtilities.Controls): plain Windows
// Forms controls with the members the program sets. Cue banners show as grey text in the empty box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSUtilities.Controls.Themes;

namespace DSUtilities.Controls.Themes
{
    public enum ControlsTheme
    {
        Default,
        Light,
        GRAY,
        Theme1
    }
}

namespace DSUtilities.Controls
{
    public enum ValidationType
    {
        None,
        Required,
        Folder,
        PathOnly
    }

    public enum ToolTipPosition
    {
        Top,
        Bottom
    }

    public class CueTextBox : TextBox
    {
        [DefaultValue("")]
        public string CueText { get; set; } = string.Empty;
    }

    public class BalloonToolTipTextBox : CueTextBox
    {
    }

    /// <summary>
    /// A text box for a port number: typed characters other than digits and editing keys are refused.
    /// </summary>
    public class PortTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }

    public class PathTextBox : TextBox
    {
        public ValidationType ValidationType { get; set; }

        public ToolTipPosition ToolTipPosition { get; set; }

        public bool ShowCueBanner { get; set; }

        public string CueBannerText { get; set; }
    }

    public class CueComboBox : ComboBox
    {
        public bool ShowCueBanner { get; set; }

        public string CueBannerText { get; set; }
    }

    /// <summary>
    /// A separator line, horizontal unless set vertical.
    /// </summary>
    public class GroupLine : Control
    {
        public string CustomXmlPath { get; set; }

        public Color LineColor { get; set; } = SystemColors.ControlDark;

        public ControlsTheme SelectedTheme { get; set; }

        public Orientation Orientation { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(LineColor))
            {
                if (Orientation == Orientation.Vertical)
                {
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                }
                else
                {
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                }
            }
        }
    }

    /// <summary>
    /// A small picture that shows its text as a tooltip.
    /// </summary>
    public class InfoTip : PictureBox
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private string _infoTipText;

        public string InfoTipTitle
        {
            get => _toolTip.ToolTipTitle;
            set => _toolTip.ToolTipTitle = value;
        }

        public string InfoTipText
        {
            get => _infoTipText;
            set
            {
                _infoTipText = value;
                _toolTip.SetToolTip(this, value);
            }
        }
    }
}

namespace DSUtilities.Templates
{
    /// <summary>
    /// A dialog with a control area that starts with its heading, and a command area for its
    /// buttons.
    /// </summary>
    public class ThemedFormTemplate : Form
    {
        protected Label lblHeading = new Label();
        protected Panel pnlControlArea = new Panel();
        protected Panel pnlCommandArea = new Panel();

        public ThemedFormTemplate()
        {
            pnlControlArea.Controls.Add(lblHeading);
            Controls.Add(pnlControlArea);
            Controls.Add(pnlCommandArea);
        }
    }
}

/*
 * Makes a button behave like a combo box: a click opens the assigned ContextMenuStrip just below
 * the button at nearly its width, and picking an item copies that item's text and image onto the
 * button. The current choice is kept in selectedIndex, which is set either through SelectedIndex
 * or, on a click, from the chosen item's text. When a menu is assigned, painting adds a small down
 * arrow near the right edge. With AutoSize on, the preferred size comes from the measured text,
 * the image and fixed margins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConnectionProfileManager.EditConnectionProfile
{
    public class ImageComboBox : Button
    {
        /// <summary>
        /// Added to the preferred width, together with 18 pixels for the arrow, when AutoSize is
        /// off and the text does not fit.
        /// </summary>
        private static readonly int border3DWidth = SystemInformation.Border3DSize.Width;
        private int selectedIndex;
        private System.ComponentModel.IContainer components;

        public ImageComboBox()
        {
            AutoSize = true;
            InitializeComponent();
            TextImageRelation = TextImageRelation.ImageBeforeText;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        [System.ComponentModel.DefaultValue(true)]
        public override sealed bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        public ContextMenuStrip DropDownMenu { get; set; }

        /// <summary>
        /// Setting it with no DropDownMenu does nothing, and a value outside 0 to Items.Count - 1
        /// throws. A valid value copies that item's text and image onto the button without raising
        /// any event.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                if (DropDownMenu == null)
                    return;

                if (value < 0 || value >= DropDownMenu.Items.Count)
                    throw new ArgumentOutOfRangeException();

                this.selectedIndex = value;
                var selectedItem = DropDownMenu.Items[this.selectedIndex];
                this.Text = selectedItem.Text;
                this.Image = selectedItem.Image;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (DropDownMenu != null)
            {
                // The handler is removed before it is added on every click, so it stays attached
                // once and DropDownMenuItemClicked runs once per selection.
                DropDownMenu.ItemClicked -= this.DropDownMenuItemClicked;
                DropDownMenu.ItemClicked += this.DropDownMenuItemClicked;
                // The menu is sized by hand: it is two pixels narrower than the button, each item
                // is one pixel narrower than the menu, and the height is the sum of the item
                // heights plus two for each item, so three 22-pixel items give 72.
                DropDownMenu.AutoSize = false;
                DropDownMenu.Width = this.Width - 2;
                DropDownMenu.Height = 0;
                foreach (var item in DropDownMenu.Items)
                {
                    var dropDownMenuItem = (ToolStripItem) item;
                    dropDownMenuItem.AutoSize = false;
                    dropDownMenuItem.Width = DropDownMenu.Width - 1;
                    DropDownMenu.Height += dropDownMenuItem.Height + 2;
                }
                // Opens one pixel in from the button's left edge and one pixel above its bottom
                // edge, so the menu overlaps the border.
                DropDownMenu.Show(this, new Point(1, this.Height - 1));
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs paintEventArgs)
        {
            base.OnPaint(paintEventArgs);

            if (DropDownMenu == null)
                return;

            var g = paintEventArgs.Graphics;
            DrawComboBox(g);
        }

        private void DrawComboBox(Graphics g)
        {
            // For a 100 by 23 client area the 13-pixel arrow strip starts at x 79, and the odd
            // width moves the centre to (86, 11), which gives a triangle at (83,10), (90,10) and
            // (86,14).
            var arrowContainerArea = new Rectangle(ClientRectangle.Right - 18 - 3, 0, 13, ClientRectangle.Height);
            var centerPoint = new Point(arrowContainerArea.Left + arrowContainerArea.Width / 2, arrowContainerArea.Top + arrowContainerArea.Height / 2);
            centerPoint.X += arrowContainerArea.Width % 2;
            // A disabled control draws the arrow in the shadow colour.
            g.FillPolygon(this.Enabled ? SystemBrushes.ControlText : SystemBrushes.ButtonShadow,
                new[]
                    {
                        new Point(centerPoint.X - 3, centerPoint.Y - 1),
                        new Point(centerPoint.X + 4, centerPoint.Y - 1),
                        new Point(centerPoint.X, centerPoint.Y + 3)
                    });
        }

        /// <summary>
        /// ImageBeforeText, the relation this control sets, uses half the horizontal margin: 60 by
        /// 15 text with a 16 by 16 image and no padding gives 60 + 16 + 20 = 96 wide by 16 + 10 =
        /// 26 high.
        /// </summary>
        private Size GetPreferredSizeCore()
        {
            Size baseSize = TextRenderer.MeasureText(this.Text, this.Font);
            var imageSize = this.Image == null ? Size.Empty : this.Image.Size;
            int imageMargin = 10 + Padding.Vertical;
            int horizontalMargin = 40 + Padding.Horizontal;

            switch (this.TextImageRelation)
            {
                case TextImageRelation.ImageBeforeText:
                    return new Size(baseSize.Width + imageSize.Width + horizontalMargin/2,
                                
                        Math.Max(baseSize.Height, imageSize.Height) + imageMargin);
                case TextImageRelation.TextBeforeImage:
                    return new Size(
                        baseSize.Width + imageSize.Width + horizontalMargin,
                        Math.Max(baseSize.Height, imageSize.Height));
                case TextImageRelation.ImageAboveText:
                case TextImageRelation.TextAboveImage:
                    return new Size(
                        Math.Max(baseSize.Width, imageSize.Width) + horizontalMargin,
                        baseSize.Height + imageSize.Height + imageMargin);
                default:
                    return new Size(
                        Math.Max(baseSize.Width, imageSize.Width) + horizontalMargin,
                        Math.Max(baseSize.Height, imageSize.Height) + imageMargin);
            }
        }

        private void DropDownMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DetermineItemSelectedIndex(e);

            // A null entry in Items ends the scan, and every item whose text equals the clicked
            // item's text copies the clicked text and image again.
            foreach (var item in DropDownMenu.Items)
            {
                var dropDownMenuItem = (ToolStripItem) item;
                if (dropDownMenuItem == null)
                    return;
                if (e.ClickedItem.Text != dropDownMenuItem.Text)
                    continue;
                this.Text = e.ClickedItem.Text;
                this.Image = e.ClickedItem.Image;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }

        /// <summary>
        /// The index comes from the item's text, not from its position: a "FTP" prefix gives 0, a
        /// "Local" prefix gives 1, and any other text keeps the previous index.
        /// </summary>
        private void DetermineItemSelectedIndex(ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text.StartsWith("FTP"))
            {
                selectedIndex = 0;
                return;
            }
            if (e.ClickedItem.Text.StartsWith("Local"))
                selectedIndex = 1;
        }

        /// <summary>
        /// With AutoSize on, the base size is ignored. Otherwise the base size widens by 18 plus a
        /// 3D border width only when the text plus 18 pixels is wider than it.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var preferredSize = base.GetPreferredSize(proposedSize);
            if (AutoSize)
                return GetPreferredSizeCore();

            if (!String.IsNullOrEmpty(this.Text))
            {
                if (TextRenderer.MeasureText(this.Text, this.Font).Width + 18 > preferredSize.Width)
                {
                    return preferredSize + new Size(18 + border3DWidth, 0);
                }
            }

            return preferredSize;
        }

        /// <summary>
        /// The menu itself is not disposed here; only the ItemClicked handler is detached, so the
        /// menu no longer calls back into this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                if (DropDownMenu != null)
                    DropDownMenu.ItemClicked -= this.DropDownMenuItemClicked;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            ResumeLayout(false);
        }
    }
}

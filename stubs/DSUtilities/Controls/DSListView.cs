// Stand-in for the list view of the maker's utility library (DSUtilities.Controls.DSListView): a
// ListView that shows a banner message, with an optional link, while it holds no items. Owner
// drawing falls back to the default drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DSUtilities.Controls.DSListView
{
    public enum BannerTextTopAlignment
    {
        Center,
        Margin
    }

    public enum ColumnsSortType
    {
        Auto,
        AllColumn,
        Custom
    }

    public sealed class BannerMessageWithLink
    {
        public BannerMessageWithLink(string message, string link, LinkBehavior linkBehavior)
            : this(message, link, linkBehavior, SystemColors.GrayText)
        {
        }

        public BannerMessageWithLink(string message, string link, LinkBehavior linkBehavior, Color color)
        {
            Message = message;
            Link = link;
            LinkBehavior = linkBehavior;
            Color = color;
        }

        public string Message { get; }

        public string Link { get; }

        public LinkBehavior LinkBehavior { get; }

        public Color Color { get; }
    }

    public class DSListView : ListView
    {
        private readonly LinkLabel _banner = new LinkLabel();
        private BannerMessageWithLink _bannerMessageWithLink;

        public DSListView()
        {
            Controls.Add(_banner);
            _banner.LinkClicked += (sender, e) => BannerMessageLinkClicked?.Invoke(this, e);
        }

        public event EventHandler<LinkLabelLinkClickedEventArgs> BannerMessageLinkClicked;

        public Color BannerMessageColor { get; set; }

        public Font BannerMessageFont
        {
            get => _banner.Font;
            set => _banner.Font = value;
        }

        public BannerTextTopAlignment BannerTextTopAlignment { get; set; }

        public int BannerTextTopMargin { get; set; }

        public ColumnsSortType ColumnSortType { get; set; }

        public List<int> SortableColumns { get; set; }

        public bool HeaderCheckBox { get; set; }

        /// <summary>
        /// The banner shown while the list is empty; null shows none.
        /// </summary>
        public BannerMessageWithLink BannerMessageWithLink
        {
            get => _bannerMessageWithLink;
            set
            {
                _bannerMessageWithLink = value;
                if (value != null)
                {
                    var link = string.IsNullOrEmpty(value.Link) ? string.Empty : " " + value.Link;
                    _banner.Text = value.Message + link;
                    _banner.LinkArea = new LinkArea(value.Message.Length + (link.Length > 0 ? 1 : 0), value.Link?.Length ?? 0);
                    _banner.LinkBehavior = value.LinkBehavior;
                    _banner.ForeColor = value.Color;
                }

                UpdateBanner();
            }
        }

        private void UpdateBanner()
        {
            // Under Mono a child made visible once the list is shown stays hidden, and a centred link label draws no
            // text: the banner is left-aligned and hidden by its height.
            var shown = _bannerMessageWithLink != null && Items.Count == 0;
            var top = BannerTextTopAlignment == BannerTextTopAlignment.Center ? Math.Max(BannerTextTopMargin, ClientSize.Height / 2 - 20) : BannerTextTopMargin;
            _banner.SetBounds(0, top, ClientSize.Width, shown ? 60 : 0);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateBanner();
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            UpdateBanner();
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
    }
}

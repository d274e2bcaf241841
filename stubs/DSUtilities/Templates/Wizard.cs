// Stand-in for the wizard templates of the maker's utility library (DSUtilities): the page
// contracts, the page base class and the wizard form that hosts the pages. The hidden resource
// names leave ApplyResources nothing to lay out, so the template lays its own controls out in code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DSUtilities.Templates.Wizard
{
    public interface IPageData
    {
    }

    public interface IPageNavigator
    {
        IPage MoveNext();

        IPage MoveBack();
    }

    /// <summary>
    /// A navigator that finds its pages through the wizard it belongs to.
    /// </summary>
    public abstract class PageNavigator : IPageNavigator
    {
        protected Wizard Wizard { get; set; }

        public abstract IPage MoveNext();

        public abstract IPage MoveBack();
    }

    public enum PageStatus
    {
        Incomplete,
        Complete,
        Checking,
        Success,
        Failed,
        Cancelled
    }

    public sealed class PageStatusChangedEventArgs : EventArgs
    {
        public PageStatusChangedEventArgs(PageStatus newStatus)
        {
            NewStatus = newStatus;
        }

        public PageStatus NewStatus { get; }
    }

    public interface IPage
    {
        IPageNavigator PageNavigator { get; }

        void HidePage();

        bool ValidatePage();

        IPageData GetPageData();

        event EventHandler<PageStatusChangedEventArgs> PageStatusChanged;
    }

    public interface IWizard
    {
        IPage CurrentPage { get; }

        void AddPage(IPage page);

        void ShowPage(IPage page);

        IPage GetPage(Type pageType);

        IPageData GetPageData(Type pageType);
    }

    /// <summary>
    /// A wizard page: the wizard shows it, asks it to validate and hands on its data.
    /// </summary>
    public class Page : UserControl, IPage
    {
        public virtual IPageNavigator PageNavigator => null;

        public event EventHandler<PageStatusChangedEventArgs> PageStatusChanged;

        public virtual bool ValidatePage()
        {
            return true;
        }

        public virtual IPageData GetPageData()
        {
            return null;
        }

        public void HidePage()
        {
            Visible = false;
            OnPageHidden();
        }

        internal void ShowPage()
        {
            Enabled = Visible = true;
            BringToFront();
            OnPageShown();
        }

        /// <summary>
        /// A page whose layout is hidden (every control still at the origin) stacks its controls
        /// from the top.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Controls.Count > 1 && Controls.Cast<Control>().All(c => c.Location == Point.Empty))
            {
                foreach (Control control in Controls)
                {
                    control.Dock = DockStyle.Top;
                }
            }

            base.OnLoad(e);
        }

        protected virtual void OnPageShown()
        {
        }

        protected virtual void OnPageHidden()
        {
        }

        protected void RaisePageStatusChangedEvent(PageStatus newStatus)
        {
            PageStatusChanged?.Invoke(this, new PageStatusChangedEventArgs(newStatus));
        }
    }

    /// <summary>
    /// Keeps the pages of a wizard in the order they were added and shows one at a time in a
    /// container.
    /// </summary>
    internal sealed class PageHost
    {
        private readonly List<IPage> _pages = new List<IPage>();

        public Control Container { get; set; }

        public IPage CurrentPage { get; private set; }

        /// <summary>
        /// The first page added is shown at once.
        /// </summary>
        public void AddPage(IPage page)
        {
            var control = (Control)page;
            control.Visible = false;
            control.Dock = DockStyle.Fill;
            Container.Controls.Add(control);
            _pages.Add(page);
            if (CurrentPage == null)
            {
                ShowPage(page);
            }
        }

        public void ShowPage(IPage page)
        {
            if (page == null || page == CurrentPage)
            {
                return;
            }

            CurrentPage?.HidePage();
            CurrentPage = page;
            if (page is Page wizardPage)
            {
                wizardPage.ShowPage();
            }
            else
            {
                ((Control)page).Visible = true;
            }
        }

        public IPage GetPage(Type pageType)
        {
            return _pages.FirstOrDefault(p => p.GetType() == pageType);
        }

        public IPage Move(Func<IPageNavigator, IPage> move, bool validate)
        {
            if (CurrentPage == null || (validate && !CurrentPage.ValidatePage()))
            {
                return CurrentPage;
            }

            var page = move(CurrentPage.PageNavigator);
            ShowPage(page);
            return page;
        }
    }

    /// <summary>
    /// A wizard form whose own controls are made by the derived form: on load, its label goes to
    /// the top, the panel holding its buttons to the bottom (buttons to the right), and the other
    /// panel, the page container, fills the rest.
    /// </summary>
    public class Wizard : Form, IWizard
    {
        private readonly PageHost _host = new PageHost();

        public Control PageContainer
        {
            get => _host.Container;
            set => _host.Container = value;
        }

        public IPage CurrentPage => _host.CurrentPage;

        public void AddPage(IPage page) => _host.AddPage(page);

        public void ShowPage(IPage page) => _host.ShowPage(page);

        public IPage GetPage(Type pageType) => _host.GetPage(pageType);

        public IPageData GetPageData(Type pageType) => GetPage(pageType)?.GetPageData();

        /// <summary>
        /// Validates the current page, asks its navigator for the next page and shows it.
        /// </summary>
        public IPage MoveNext() => _host.Move(navigator => navigator.MoveNext(), true);

        public IPage MoveBack() => _host.Move(navigator => navigator.MoveBack(), false);

        protected override void OnLoad(EventArgs e)
        {
            LayOutControls();
            base.OnLoad(e);
        }

        protected virtual void LayOutControls()
        {
            ClientSize = new Size(640, 460);
            foreach (Control control in Controls)
            {
                var buttons = control.Controls.OfType<Button>().ToList();
                if (control is Label)
                {
                    control.Dock = DockStyle.Top;
                    control.Height = 40;
                    control.Font = new Font(control.Font.FontFamily, 12f);
                }
                else if (buttons.Count > 0)
                {
                    control.Dock = DockStyle.Bottom;
                    control.Height = 44;
                    for (var i = 0; i < buttons.Count; i++)
                    {
                        buttons[i].SetBounds(ClientSize.Width - (buttons.Count - i) * 96, 9, 90, 26);
                    }
                }
                else
                {
                    control.Dock = DockStyle.Fill;
                }
            }
        }
    }

    /// <summary>
    /// A wizard form: the main instruction on top, the pages in pnlBase, and Back, Next, Finish and
    /// Cancel in pnlBottomButtons.
    /// </summary>
    public class WizardTemplate : Wizard
    {
        protected Label lblMainInstruction;
        protected Panel pnlBase;
        protected Panel pnlBottomButtons;
        protected Button btnBack;
        protected Button btnNext;
        protected Button btnFinish;
        protected Button btnCancel;

        public WizardTemplate()
        {
            lblMainInstruction = new Label { Dock = DockStyle.Top, Height = 32, Padding = new Padding(8, 8, 8, 0), Font = new Font(Font.FontFamily, 11f) };
            pnlBase = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            pnlBottomButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(6) };
            btnBack = new Button { Text = "< Back", AutoSize = true };
            btnNext = new Button { Text = "Next >", AutoSize = true };
            btnFinish = new Button { Text = "Finish", AutoSize = true, Visible = false };
            btnCancel = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel };
            pnlBottomButtons.Controls.AddRange(new Control[] { btnBack, btnNext, btnFinish, btnCancel });
            btnBack.Click += (sender, e) => btnBack_Click(sender, e);
            btnNext.Click += (sender, e) => btnNext_Click(sender, e);
            Controls.Add(pnlBase);
            Controls.Add(lblMainInstruction);
            Controls.Add(pnlBottomButtons);
            CancelButton = btnCancel;
            ClientSize = new Size(700, 480);
            StartPosition = FormStartPosition.CenterScreen;
            PageContainer = pnlBase;
        }

        /// <summary>
        /// The template's controls are laid out when it is made.
        /// </summary>
        protected override void LayOutControls()
        {
        }

        protected virtual void btnNext_Click(object sender, EventArgs e)
        {
            MoveNext();
        }

        protected virtual void btnBack_Click(object sender, EventArgs e)
        {
            MoveBack();
        }
    }
}

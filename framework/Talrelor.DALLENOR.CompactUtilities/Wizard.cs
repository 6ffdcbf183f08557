using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Talrelor.DALLENOR.CompactUtilities
{
    /// <summary>
    /// A 320x240 wizard over the front panel: caption, the current page and two soft keys, Back
    /// (F1, Escape) and Next (F2). Back on the first page cancels; Next on the last one finishes.
    /// Every change passes OnPageChanging: PageChanged after arriving at a page (page 0 when the
    /// wizard opens), DeactivatePage when Back leaves a page, Finish when Next is pressed on the
    /// last page. Other keys go to the page's keypad entry.
    /// </summary>
    public class WizardBaseForm : Form
    {
        public enum PageChangingAction
        {
            PageChanged,
            DeactivatePage,
            Finish,
        }

        public class PageChangingEventArgs : EventArgs
        {
            public PageChangingEventArgs(PageChangingAction action, int currentPageIndex)
            {
                Action = action;
                CurrentPageIndex = currentPageIndex;
            }

            public PageChangingAction Action { get; private set; }
            public int CurrentPageIndex { get; private set; }
        }

        public delegate void PageChangingDelegate(object sender, PageChangingEventArgs e);

        /// <summary>
        /// The pages in order, and the index of the page shown (-1 before the wizard opens).
        /// </summary>
        public class WizardPageCollection : List<WizardPageControl>
        {
            public int CurrentPageIndex { get; internal set; }
        }

        public event PageChangingDelegate PageChanging;

        private readonly WizardPageCollection pages = new WizardPageCollection();
        private readonly Label caption = new Label();
        private readonly Panel area = new Panel();
        private readonly Button back = new Button(), next = new Button();
        private string previousString = StandardResources.GetString("Wizard_Back");

        public WizardBaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(320, 240);
            BackColor = ControllerStyles.PageColor;
            ShowInTaskbar = false;
            caption.SetBounds(0, 0, 320, 22);
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.BackColor = Color.Navy;
            ControllerStyles.ApplyFont(caption, Talrelor.DALLENOR.FontStyleType.Title);
            caption.ForeColor = Color.White;
            area.SetBounds(0, 22, 320, 188);
            back.SetBounds(2, 212, 100, 26);
            next.SetBounds(218, 212, 100, 26);
            back.TabStop = next.TabStop = false;
            back.Click += delegate { Back(); };
            next.Click += delegate { Next(); };
            Controls.AddRange(new Control[] { caption, area, back, next });
            pages.CurrentPageIndex = -1;
        }

        public WizardPageCollection Pages
        {
            get { return pages; }
        }

        /// <summary>
        /// Caption of the Back key on pages after the first.
        /// </summary>
        public virtual string PreviousString
        {
            get { return previousString; }
            set { previousString = value; }
        }

        /// <summary>
        /// Puts the pages in the wizard; called again after Pages change.
        /// </summary>
        public void Initialize()
        {
            area.Controls.Clear();
            foreach (WizardPageControl page in pages)
            {
                page.Visible = false;
                page.Dock = DockStyle.Fill;
                page.RequestingNextPage -= Page_RequestingNextPage;
                page.RequestingNextPage += Page_RequestingNextPage;
                area.Controls.Add(page);
            }
        }

        /// <summary>
        /// Makes the wizard start again at the first page.
        /// </summary>
        public void Reset()
        {
            if (pages.CurrentPageIndex >= 0)
                pages[pages.CurrentPageIndex].Visible = false;
            pages.CurrentPageIndex = -1;
            if (Visible)
                ShowPage(0);
        }

        /// <summary>
        /// The Next soft key.
        /// </summary>
        public void Next()
        {
            int i = pages.CurrentPageIndex;
            if (i == pages.Count - 1)
                OnPageChanging(new PageChangingEventArgs(PageChangingAction.Finish, i));
            else if (i >= 0 && Leave())
                ShowPage(i + 1);
        }

        /// <summary>
        /// The Back soft key.
        /// </summary>
        public void Back()
        {
            OnPageChanging(new PageChangingEventArgs(PageChangingAction.DeactivatePage, pages.CurrentPageIndex));
        }

        /// <summary>
        /// Raises PageChanging, then leaves the page for DeactivatePage (to the previous page, or
        /// cancelling on the first) and closes with OK for Finish.
        /// </summary>
        protected virtual void OnPageChanging(PageChangingEventArgs e)
        {
            if (PageChanging != null)
                PageChanging(this, e);
            if (e.Action == PageChangingAction.DeactivatePage && Leave())
            {
                if (e.CurrentPageIndex > 0)
                    ShowPage(e.CurrentPageIndex - 1);
                else
                    Close(DialogResult.Cancel, false);
            }
            else if (e.Action == PageChangingAction.Finish)
                Close(DialogResult.OK, true);
        }

        private void Close(DialogResult result, bool deactivate)
        {
            if (deactivate && pages.CurrentPageIndex >= 0)
                pages[pages.CurrentPageIndex].Deactivated();
            pages.CurrentPageIndex = -1;
            DialogResult = result;
            Close();
        }

        /// <summary>
        /// Asks the page whether it may be left; an abort closes the wizard with Abort.
        /// </summary>
        private bool Leave()
        {
            WizardPageControl page = pages[pages.CurrentPageIndex];
            PageActivatingEventArgs a = new PageActivatingEventArgs();
            page.Deactivating(a);
            if (a.ShouldAbortWizard)
                Close(DialogResult.Abort, true);
            if (a.Cancel || a.ShouldAbortWizard)
                return false;
            page.Editing = false;
            page.Deactivated();
            return true;
        }

        private void ShowPage(int i)
        {
            if (pages.CurrentPageIndex >= 0)
                pages[pages.CurrentPageIndex].Visible = false;
            pages.CurrentPageIndex = i;
            WizardPageControl page = pages[i];
            page.Visible = true;
            page.Editing = true;
            page.Activate();
            back.Text = page.UseCustomActionStrings ? page.BackString : i == 0 ? StandardResources.GetString("Wizard_Cancel") : PreviousString;
            next.Text = page.UseCustomActionStrings ? page.NextString : i == pages.Count - 1 ? StandardResources.GetString("Wizard_Finish") : StandardResources.GetString("Wizard_Next");
            back.Visible = page.EnabledBack && !string.IsNullOrEmpty(back.Text);
            next.Visible = !string.IsNullOrEmpty(next.Text);
            OnPageChanging(new PageChangingEventArgs(PageChangingAction.PageChanged, i));
        }

        private void Page_RequestingNextPage(object sender, EventArgs e)
        {
            if (pages.CurrentPageIndex >= 0 && pages[pages.CurrentPageIndex] == sender)
                Next();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            caption.Text = Text;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Opens on the front panel's window at the first page.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && pages.CurrentPageIndex < 0 && pages.Count > 0)
            {
                Location = FrontPanelLocation(this);
                ShowPage(0);
            }
        }

        /// <summary>
        /// Where a 320x240 window of the front panel goes: on the client area of the first window.
        /// </summary>
        internal static Point FrontPanelLocation(Form f)
        {
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            return main != null && main != f ? main.PointToScreen(Point.Empty) : f.Location;
        }

        /// <summary>
        /// Keypad keys go to the page first; F1 and Escape are Back, F2 Next.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            WizardPageControl page = pages.CurrentPageIndex >= 0 ? pages[pages.CurrentPageIndex] : null;
            if (page != null && page.ProcessKeypad(keyData))
                return true;
            if ((keyData == Keys.F1 || keyData == Keys.Escape) && back.Visible)
                Back();
            else if (keyData == Keys.F2 && next.Visible)
                Next();
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }
    }

    public enum ControllerMessageBoxButtons
    {
        OK,
        OKCancel,
        YesNo,
    }

    /// <summary>
    /// A question over the front panel, answered with the soft keys F1 and F2 (Escape: the second).
    /// </summary>
    public class ControllerMessageBox : Form
    {
        public ControllerMessageBox(string text, ControllerMessageBoxButtons buttons)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(320, 240);
            BackColor = ControllerStyles.PanelColor;
            KeyPreview = true;
            ShowInTaskbar = false;
            Label l = new Label();
            l.SetBounds(10, 10, 300, 190);
            l.TextAlign = ContentAlignment.MiddleCenter;
            ControllerStyles.ApplyFont(l, Talrelor.DALLENOR.FontStyleType.WizardDescription);
            l.Text = text;
            Controls.Add(l);
            if (buttons == ControllerMessageBoxButtons.YesNo)
            {
                AddButton("MsgBox_Yes", DialogResult.Yes, 0);
                CancelButton = AddButton("MsgBox_No", DialogResult.No, 1);
            }
            else
            {
                AcceptButton = AddButton("MsgBox_OK", DialogResult.OK, 0);
                if (buttons == ControllerMessageBoxButtons.OKCancel)
                    CancelButton = AddButton("MsgBox_Cancel", DialogResult.Cancel, 1);
            }
        }

        private Button AddButton(string key, DialogResult result, int slot)
        {
            Button b = new Button();
            b.SetBounds(slot == 0 ? 2 : 218, 212, 100, 26);
            b.Text = StandardResources.GetString(key);
            b.DialogResult = result;
            b.TabStop = false;
            Controls.Add(b);
            return b;
        }

        public static DialogResult Show(string text, ControllerMessageBoxButtons buttons)
        {
            using (ControllerMessageBox box = new ControllerMessageBox(text, buttons))
                return box.ShowDialog();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Button[] keys = { AcceptButton as Button ?? Controls[1] as Button, CancelButton as Button };
            if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2)
            {
                Button b = keys[e.KeyCode - Keys.F1];
                if (b != null)
                    DialogResult = b.DialogResult;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            Location = WizardBaseForm.FrontPanelLocation(this);
            base.OnLoad(e);
        }
    }
}

/*
 * Hosts a wizard: Init takes a factory, and the first page is fetched once the control is loaded
 * or already visible. Next asks the current page's WizLeavingPage, then the factory's GetNext with
 * that page's Name, and pushes the page it left on a history stack; Back pops that stack without
 * asking the factory. ShowPage swaps the page into the content panel, gives it a state if it has
 * none and runs its hooks. The Default* settings and skins are applied to the bars and buttons on
 * every page change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.WizardControl.WizardFactories;

namespace Syvetix.WizardControl
{
    /// <summary>
    /// Shows the pages a factory hands out, one at a time, under a top bar with the page's title
    /// and description and above the navigation buttons. Back returns along the pages shown.
    /// Cancel and Finish raise OnWizardQuit.
    /// </summary>
    public class WizardControl : UserControl
    {
        private readonly Panel topBar = new Panel();
        private readonly Label titleLabel = new Label();
        private readonly Label descriptionLabel = new Label();
        private readonly PictureBox logo = new PictureBox();
        private readonly Panel content = new Panel();
        private readonly PictureBox thumbnail = new PictureBox();
        private readonly FlowLayoutPanel navigation = new FlowLayoutPanel();
        private readonly Button btnHelp = new Button();
        /// <summary>
        /// One Button per WizardButton value, filled in the constructor; UpdateButtons and
        /// ApplyLook reach the buttons through this map.
        /// </summary>
        private readonly Dictionary<WizardButton, Button> buttons = new Dictionary<WizardButton, Button>();
        /// <summary>
        /// Pages left by Next, most recent on top; Back pops from here, so pages come back in
        /// reverse order, and an empty stack disables Back.
        /// </summary>
        private readonly Stack<WizardPage> history = new Stack<WizardPage>();
        private IWizardFactory factory;
        /// <summary>
        /// Null until the first page is shown; while it is null every button click is ignored.
        /// </summary>
        private WizardPage current;

        /// <summary>
        /// Raised by Cancel, and by Finish once the page agrees to be left; the second argument
        /// says which of the two.
        /// </summary>
        public event WizardFinishDelegate OnWizardQuit;

        public WizardControl()
        {
            topBar.Dock = DockStyle.Top;
            topBar.Height = 64;
            topBar.BackgroundImageLayout = ImageLayout.Stretch;
            titleLabel.SetBounds(12, 8, 500, 24);
            titleLabel.BackColor = Color.Transparent;
            descriptionLabel.SetBounds(24, 34, 500, 26);
            descriptionLabel.BackColor = Color.Transparent;
            logo.BackColor = Color.Transparent;
            logo.SizeMode = PictureBoxSizeMode.Zoom;
            logo.SetBounds(0, 4, 120, 56);
            logo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            logo.Visible = false;
            topBar.Controls.AddRange(new Control[] { logo, titleLabel, descriptionLabel });
            content.Dock = DockStyle.Fill;
            thumbnail.SizeMode = PictureBoxSizeMode.CenterImage;
            thumbnail.Width = 120;
            thumbnail.Visible = false;
            navigation.Dock = DockStyle.Bottom;
            navigation.Height = 40;
            navigation.FlowDirection = FlowDirection.RightToLeft;
            navigation.Padding = new Padding(6);
            // With RightToLeft flow the first control added sits at the right edge, so this order
            // shows Back, Next, Cancel, Finish from left to right, and Help, added last, ends up
            // left of Back.
            foreach (WizardButton b in new WizardButton[] { WizardButton.Finish, WizardButton.Cancel, WizardButton.Next, WizardButton.Back })
            {
                Button button = new Button();
                button.Name = "btn" + b;
                button.Text = b == WizardButton.Back ? "< Back" : b == WizardButton.Next ? "Next >" : b.ToString();
                // Each handler captures its own local copy, so every button reports its own value
                // rather than the loop's last one.
                WizardButton which = b;
                button.Click += delegate { ButtonClicked(which); };
                buttons[b] = button;
                navigation.Controls.Add(button);
            }
            btnHelp.Name = "btnHelp";
            btnHelp.Text = "Help";
            btnHelp.Click += delegate { ShowHelp(); };
            navigation.Controls.Add(btnHelp);
            // The Fill panel is added first and the docked bars after it, so the bars claim the
            // top and bottom edges and the content takes what is left.
            Controls.Add(content);
            Controls.Add(navigation);
            Controls.Add(topBar);
            // By default Cancel is enabled, the top bar shows, and pages without their own
            // DisplayButtons show Back, Next and Cancel but not Finish.
            AllowQuit = true;
            TopBarVisible = true;
            DefaultDisplayButtons = new WizardButton[] { WizardButton.Back, WizardButton.Next, WizardButton.Cancel };
        }

        #region Settings
        public bool AllowQuit { get; set; }
        public bool FlatButtons { get; set; }
        public bool HelpAvailable { get; set; }
        public bool IndentSections { get; set; }
        public bool TopBarVisible { get; set; }
        public bool UseOldHelp { get; set; }
        public bool DefaultSplitBottomVisible { get; set; }
        public string HelpPath { get; set; }
        public string WizTitle { get; set; }
        public string WizDescription { get; set; }
        /// <summary>
        /// An empty Color means unset: ApplyLook leaves the control's own color, except for the
        /// title and description text, which fall back to black.
        /// </summary>
        public Color DefaultButtonBackColor { get; set; }
        public Color DefaultButtonTextColor { get; set; }
        public Color DefaultContentColor { get; set; }
        public Color DefaultDescriptionFontColor { get; set; }
        public Color DefaultHeadingColor { get; set; }
        public Color DefaultNavigationColor { get; set; }
        public Color DefaultNavigationFadeColor { get; set; }
        public Color DefaultSecondaryColor { get; set; }
        public Color DefaultSplitBottomColor { get; set; }
        public Color DefaultSplitFadeColor { get; set; }
        public Color DefaultSplitTopColor { get; set; }
        public Color DefaultTitleFontColor { get; set; }
        public Font DefaultDescriptionFont { get; set; }
        public Font DefaultTitleFont { get; set; }
        [Browsable(false)]
        public WizardButton[] DefaultDisplayButtons { get; set; }
        public WizardPageLayout DefaultPageLayout { get; set; }
        public double DefaultPercentSplit { get; set; }
        public Image DefaultSecondaryImage { get; set; }
        public Image DefaultTitleImage { get; set; }
        public Image DefaultTopImage { get; set; }
        public Image DefaultThumbnail { get; set; }
        public Orientation DefaultThumbnailOrientation { get; set; }
        #endregion

        /// <summary>
        /// Null until Init has been called.
        /// </summary>
        [Browsable(false)]
        public IWizardFactory WizardFactory
        {
            get { return factory; }
        }

        /// <summary>
        /// Starts the wizard over with the factory's first page, which is asked for when the wizard
        /// is first shown (or first moved on), so the host can fill the state after Init.
        /// </summary>
        public void Init(IWizardFactory wizardFactory)
        {
            // Reinitialising drops the history and the current page, so the wizard restarts at the
            // factory's first page with Back disabled.
            factory = wizardFactory;
            history.Clear();
            current = null;
            started = false;
            // Already shown: start now; otherwise OnLoad starts it, which lets the host fill the
            // state in between.
            if (Visible && IsHandleCreated)
                EnsureStarted();
        }

        private bool started;

        private void EnsureStarted()
        {
            // The started flag makes GetFirst run once per Init, however many of OnLoad, Init and
            // ClickNextButton call in; with no factory nothing is shown.
            if (started || factory == null)
                return;
            started = true;
            ShowPage(factory.GetFirst(), NavigationDirection.Forward);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            EnsureStarted();
        }

        #region Skins
        public void LookLikeDynamics2013()
        {
            ApplyStyle(Styling.GetDynamics2013Style());
        }

        public void LookLikeCmicRed()
        {
            ApplyStyle(new Style
            {
                TopBarBackgroundImage = Properties.Resources.CmicHeader,
                TopBarTitleFont = new Font("Microsoft Sans Serif", 14, FontStyle.Bold, GraphicsUnit.Point),
                TopBarDescFont = new Font("Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Point),
                TopBarLogo = Properties.Resources.cmictrans,
                TopBarTitleColor = Color.White,
                TopBarDescColor = Color.White,
                TopBarLogoOrientation = Orientation.TopRight
            });
        }

        public void LookLikeLongHornAbout()
        {
            ApplyStyle(new Style
            {
                TopBarBackgroundImage = Properties.Resources.Header,
                TopBarTitleFont = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Point),
                TopBarDescFont = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point),
                TopBarTitleColor = Color.Black,
                TopBarDescColor = Color.Black,
                TopBarLogoOrientation = Orientation.None
            });
        }

        private void ApplyStyle(Style style)
        {
            DefaultTopImage = style.TopBarBackgroundImage;
            DefaultTitleFont = style.TopBarTitleFont;
            DefaultDescriptionFont = style.TopBarDescFont;
            DefaultTitleFontColor = style.TopBarTitleColor;
            DefaultDescriptionFontColor = style.TopBarDescColor;
            logo.Image = style.TopBarLogo;
            // The logo shows only when the style gives an image and TopRight orientation.
            logo.Visible = style.TopBarLogo != null && style.TopBarLogoOrientation == Orientation.TopRight;
            // Placed 4 pixels from the top bar's current right edge; the Right anchor keeps it
            // there when the bar is resized.
            logo.Left = topBar.Width - logo.Width - 4;
            ApplyLook();
        }

        /// <summary>
        /// Runs on every ShowPage, so settings or skins changed between pages take effect on the
        /// next page shown.
        /// </summary>
        private void ApplyLook()
        {
            topBar.Visible = TopBarVisible;
            topBar.BackgroundImage = DefaultTopImage;
            if (DefaultTitleFont != null) titleLabel.Font = DefaultTitleFont;
            if (DefaultDescriptionFont != null) descriptionLabel.Font = DefaultDescriptionFont;
            titleLabel.ForeColor = DefaultTitleFontColor.IsEmpty ? Color.Black : DefaultTitleFontColor;
            descriptionLabel.ForeColor = DefaultDescriptionFontColor.IsEmpty ? Color.Black : DefaultDescriptionFontColor;
            if (!DefaultContentColor.IsEmpty) content.BackColor = DefaultContentColor;
            if (!DefaultNavigationColor.IsEmpty) navigation.BackColor = DefaultNavigationColor;
            foreach (Button b in buttons.Values)
            {
                b.FlatStyle = FlatButtons ? FlatStyle.Flat : FlatStyle.Standard;
                if (!DefaultButtonBackColor.IsEmpty) b.BackColor = DefaultButtonBackColor;
                if (!DefaultButtonTextColor.IsEmpty) b.ForeColor = DefaultButtonTextColor;
            }
            thumbnail.Image = DefaultThumbnail;
            // The thumbnail appears only for Left or Right with an image; any other orientation
            // docks it Left but hides it.
            thumbnail.Visible = DefaultThumbnail != null && (DefaultThumbnailOrientation == Orientation.Left || DefaultThumbnailOrientation == Orientation.Right);
            thumbnail.Dock = DefaultThumbnailOrientation == Orientation.Right ? DockStyle.Right : DockStyle.Left;
        }
        #endregion

        #region Navigation
        /// <summary>
        /// Moves on as the Next button does, when it is enabled.
        /// </summary>
        public void ClickNextButton()
        {
            // Starting first means a call before the control is shown brings up the first page and
            // then moves past it if that page left Next enabled.
            EnsureStarted();
            if (current != null && current.nextEnabled)
                ButtonClicked(WizardButton.Next);
        }

        /// <summary>
        /// Records in the log that a filing or payment was submitted.
        /// </summary>
        public void SuccessfulSubmissionCompleted(object sender, string jurisdiction, string type, DateTime begin, DateTime end, string submissionKind, bool isPayment)
        {
            // Logs jurisdiction, type and kind, the period as two short dates, and a payment
            // suffix when isPayment is set.
            Logger.WriteToLog(String.Format("Submission completed: {0} {1} {2} for {3:d} - {4:d}{5}",
                jurisdiction, type, submissionKind, begin, end, isPayment ? " (payment)" : ""));
        }

        private void ButtonClicked(WizardButton button)
        {
            // Before the first page is shown, clicks do nothing.
            if (current == null)
                return;
            switch (button)
            {
                case WizardButton.Next:
                    // A false answer keeps the page and skips the factory.
                    if (!current.WizLeavingPage(NavigationDirection.Forward))
                        return;
                    // The factory picks the next page from the current page's Name; a null answer
                    // means there is none, and the wizard stays here without touching history.
                    WizardPage next = factory.GetNext(current.Name);
                    if (next == null)
                        return;
                    // Pushed only after a successful move, so the stack holds exactly the pages
                    // Back can return to.
                    history.Push(current);
                    ShowPage(next, NavigationDirection.Forward);
                    break;
                case WizardButton.Back:
                    // Back on the first page does nothing; the page is asked with Backwards, and
                    // the previous page comes from history, not from the factory.
                    if (history.Count == 0 || !current.WizLeavingPage(NavigationDirection.Backwards))
                        return;
                    ShowPage(history.Pop(), NavigationDirection.Backwards);
                    break;
                case WizardButton.Finish:
                    // Finish asks the page as a forward move, while Cancel quits without asking,
                    // so Cancel works even from a page that refuses to be left.
                    if (!current.WizLeavingPage(NavigationDirection.Forward))
                        return;
                    Quit(button);
                    break;
                case WizardButton.Cancel:
                    Quit(button);
                    break;
            }
        }

        private void Quit(WizardButton button)
        {
            // Only a StateSavingBaseFactory writes its state; it does so for both Cancel and
            // Finish and before the handlers run, so a handler that closes the form cannot skip
            // the save.
            StateSavingBaseFactory saving = factory as StateSavingBaseFactory;
            if (saving != null)
                saving.SaveState();
            if (OnWizardQuit != null)
                OnWizardQuit(this, button);
        }

        private void ShowPage(WizardPage page, NavigationDirection nd)
        {
            ApplyLook();
            if (current != null)
                content.Controls.Remove(current);
            current = page;
            // Linking the page lets its WizTitle, WizDescription and button methods update this
            // control while it is current.
            page.wizardControl = this;
            // Pages from GetCachedPage already hold a state; others get one here, chosen by
            // StateName for a MultiStateBaseFactory (StateSavingBaseFactory included), else the
            // factory's single state.
            if (page.State == null)
            {
                MultiStateBaseFactory multi = factory as MultiStateBaseFactory;
                page.WizLoadState(multi != null ? multi.StateFor(page) : factory.GetState());
            }
            page.Dock = DockStyle.Fill;
            // Clearing also removes the thumbnail; the page is added before it, so the docked
            // thumbnail takes its edge first and the page fills the rest.
            content.Controls.Clear();
            content.Controls.Add(page);
            content.Controls.Add(thumbnail);
            // Setup hooks run on every forward arrival, but on a Back arrival only when the page
            // sets NotifyOnBackwards; otherwise a page comes back as it was left.
            bool notify = nd == NavigationDirection.Forward || page.NotifyOnBackwards;
            // A forward arrival re-enables Next, Back and Finish; a Back arrival keeps whatever
            // the page set on its last visit.
            if (nd == NavigationDirection.Forward)
                page.nextEnabled = page.prevEnabled = page.finishEnabled = true;
            UpdateHeader(page);
            UpdateButtons(page);
            if (notify)
            {
                page.WizSetupPage(nd);
                page.WizPerformPageAction(nd);
                // Shown again after setup because a page can change DisplayButtons there, and that
                // property does not refresh the bar by itself.
                UpdateButtons(page);
            }
            // Posted to the message queue, so the delayed action runs after the current click or
            // load handling has returned, and only if the user has not moved to another page
            // meanwhile; without a handle there is no queue, so it runs at once.
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { if (current == page) page.WizPerformDelayedAction(); });
            else
                page.WizPerformDelayedAction();
        }

        internal void UpdateHeader(WizardPage page)
        {
            // Pages that are cached but not shown may still set their title; only the current page
            // reaches the labels.
            if (page != current)
                return;
            titleLabel.Text = page.WizTitle;
            descriptionLabel.Text = page.WizDescription;
        }

        internal void UpdateButtons(WizardPage page)
        {
            if (page != current)
                return;
            // A page's own DisplayButtons win over the wizard default; with the constructor
            // default, Back, Next and Cancel show and Finish is hidden.
            List<WizardButton> shown = new List<WizardButton>(page.DisplayButtons ?? DefaultDisplayButtons);
            foreach (KeyValuePair<WizardButton, Button> b in buttons)
                b.Value.Visible = shown.Contains(b.Key);
            buttons[WizardButton.Next].Enabled = page.nextEnabled;
            // Back needs both the page's permission and a page to return to; on the first page it
            // is always disabled.
            buttons[WizardButton.Back].Enabled = page.prevEnabled && history.Count > 0;
            buttons[WizardButton.Finish].Enabled = page.finishEnabled;
            // Cancel follows AllowQuit only, not any page flag.
            buttons[WizardButton.Cancel].Enabled = AllowQuit;
            btnHelp.Visible = HelpAvailable;
        }

        private void ShowHelp()
        {
            string topic = current == null ? null : current.WizGetHelp();
            // Help opens only when both HelpPath and the page's topic are set; WizGetHelp returns
            // null unless a page overrides it.
            if (!String.IsNullOrEmpty(HelpPath) && !String.IsNullOrEmpty(topic))
                Help.ShowHelp(this, HelpPath, HelpNavigator.Topic, topic);
        }
        #endregion
    }
}

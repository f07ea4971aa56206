using System.ComponentModel;
using System.Windows.Forms;

namespace Syvetix.WizardControl
{
    /// <summary>
    /// One page of a wizard. The WizardControl calls WizSetupPage and WizPerformPageAction when
    /// the page is shown going forward (and going back when NotifyOnBackwards is set), then
    /// WizPerformDelayedAction once it is visible, and WizLeavingPage before it moves away in
    /// either direction; false keeps the page. A page's Name is the id its factory switches on.
    /// </summary>
    public class WizardPage : UserControl
    {
        private string wizTitle = "";
        private string wizDescription = "";
        private WizardState state;
        internal WizardControl wizardControl;
        internal bool nextEnabled = true;
        internal bool prevEnabled = true;
        internal bool finishEnabled = true;

        public WizardPage()
        {
        }

        [DefaultValue("")]
        public string WizTitle
        {
            get { return wizTitle; }
            set { wizTitle = value; if (wizardControl != null) wizardControl.UpdateHeader(this); }
        }

        [DefaultValue("")]
        public string WizDescription
        {
            get { return wizDescription; }
            set { wizDescription = value; if (wizardControl != null) wizardControl.UpdateHeader(this); }
        }

        /// <summary>
        /// The type name of the state this page is given, in a factory with several states.
        /// </summary>
        [DefaultValue(null)]
        public string StateName { get; set; }

        [DefaultValue(null)]
        public string MacroStep { get; set; }

        [DefaultValue(false)]
        public bool NotifyOnBackwards { get; set; }

        /// <summary>
        /// The buttons this page shows; null shows the wizard's DefaultDisplayButtons.
        /// </summary>
        [Browsable(false)]
        public WizardButton[] DisplayButtons { get; set; }

        [Browsable(false)]
        public WizardState State
        {
            get { return state; }
        }

        [Browsable(false)]
        public WizardControl WizardControl
        {
            get { return wizardControl; }
        }

        public void WizButtonsEnableNext() { nextEnabled = true; UpdateButtons(); }

        public void WizButtonsDisableNext() { nextEnabled = false; UpdateButtons(); }

        public void WizButtonsEnablePrev() { prevEnabled = true; UpdateButtons(); }

        public void WizButtonsDisablePrev() { prevEnabled = false; UpdateButtons(); }

        public void WizButtonsEnableFinish() { finishEnabled = true; UpdateButtons(); }

        private void UpdateButtons()
        {
            if (wizardControl != null)
                wizardControl.UpdateButtons(this);
        }

        /// <summary>
        /// Hands the page its state; the factory calls it once, when it creates the page.
        /// </summary>
        public virtual void WizLoadState(WizardState state)
        {
            this.state = state;
        }

        public virtual void WizSetupPage(NavigationDirection nd)
        {
        }

        public virtual void WizPerformPageAction(NavigationDirection nd)
        {
        }

        public virtual void WizPerformDelayedAction()
        {
        }

        public virtual bool WizLeavingPage(NavigationDirection nd)
        {
            return true;
        }

        /// <summary>
        /// The help topic of this page.
        /// </summary>
        public virtual string WizGetHelp()
        {
            return null;
        }
    }
}

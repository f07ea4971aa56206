/*
 * Drives a two-page wizard on the STA thread that UiDriver provides, and logs each page's setup
 * and leave calls. It checks the order of those calls, that Back does not set the first page up
 * again, and that the second page is given the extra state its StateName names.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Xunit;

namespace Syvetix.Tests
{
    public class WizardControlTests
    {
        public class OtherState : WizardState { }

        public class FirstPage : WizardPage
        {
            /// <summary>
            /// This log is static so that SecondPage can write to it too, and it is cleared at the
            /// start of each run because it keeps its entries between tests.
            /// </summary>
            public static List<string> Calls = new List<string>();
            public FirstPage() { Name = "FirstPage"; }
            public override void WizSetupPage(NavigationDirection nd) { Calls.Add("setup1 " + nd); }
            public override bool WizLeavingPage(NavigationDirection nd) { Calls.Add("leave1 " + nd); return true; }
        }

        public class SecondPage : WizardPage
        {
            /// <summary>
            /// The test expects this page's State to be the OtherState instance handed to the
            /// factory, since "OtherState" matches that class's name.
            /// </summary>
            public SecondPage() { Name = "SecondPage"; StateName = "OtherState"; }
            /// <summary>
            /// Next is disabled here, and the assertion made after going Back expects it to be
            /// enabled again.
            /// </summary>
            public override void WizSetupPage(NavigationDirection nd) { FirstPage.Calls.Add("setup2 " + nd); WizButtonsDisableNext(); }
            public override bool WizLeavingPage(NavigationDirection nd) { FirstPage.Calls.Add("leave2 " + nd); return true; }
        }

        private class Factory : MultiStateBaseFactory
        {
            public Factory(WizardState main, WizardState other) : base(main, new[] { other }) { }
            public override WizardPage GetFirst() { return GetCachedPage("FirstPage"); }
            /// <summary>
            /// Only FirstPage has a page after it; every other id gets null.
            /// </summary>
            public override WizardPage GetNext(string pageId) { return pageId == "FirstPage" ? GetCachedPage("SecondPage") : null; }
        }

        [Fact]
        public void PagesComeByClassNameWithTheirStateAndBackDoesNotSetUpAgain()
        {
            WizardState main = new WizardState(), other = new OtherState();
            WizardPage second = null;
            UiDriver.Run(() =>
            {
                FirstPage.Calls.Clear();
                var wizard = new Syvetix.WizardControl.WizardControl();
                wizard.LookLikeDynamics2013();
                var factory = new Factory(main, other);
                wizard.Init(factory);
                wizard.ClickNextButton();
                second = factory.GetNext("FirstPage");
                // The expected log has no "leave2 Forward", so this click, made while Next is
                // disabled, must not leave the second page.
                wizard.ClickNextButton();
                ((Button)wizard.Controls.Find("btnBack", true)[0]).PerformClick();
                Assert.True(wizard.Controls.Find("btnNext", true)[0].Enabled);
            });
            Assert.Same(other, second.State);
            // Going Back leaves the second page with Backwards, but no "setup1 Backwards" is
            // expected for the first page.
            Assert.Equal(new[] { "setup1 Forward", "leave1 Forward", "setup2 Forward", "leave2 Backwards" }, FirstPage.Calls);
        }
    }
}

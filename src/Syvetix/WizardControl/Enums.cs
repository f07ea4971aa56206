namespace Syvetix.WizardControl
{
    /// <summary>
    /// The way the user moves between pages. The pages name each way in more than one word:
    /// Forward and Forwards are one way, Backwards, Previous and NextFromBackwards the other.
    /// </summary>
    public enum NavigationDirection
    {
        Forward = 0,
        Forwards = Forward,
        Backwards = 1,
        Previous = Backwards,
        NextFromBackwards = Backwards
    }

    /// <summary>
    /// The navigation buttons; Previous is another name of Back.
    /// </summary>
    public enum WizardButton
    {
        Back = 0,
        Previous = Back,
        Next = 1,
        Cancel = 2,
        Finish = 3
    }

    public enum WizardPageLayout
    {
        Standard,
        Horizontal,
        None
    }

    /// <summary>
    /// Where a thumbnail or logo is placed.
    /// </summary>
    public enum Orientation
    {
        None,
        Left,
        Right,
        TopRight
    }

    public static class WizardButtonSets
    {
        public static WizardButton[] StandardButtonsWithFinish
        {
            get { return new WizardButton[] { WizardButton.Back, WizardButton.Next, WizardButton.Cancel, WizardButton.Finish }; }
        }
    }

    public delegate void WizardFinishDelegate(object sender, WizardButton lastbutton);
}

namespace Syvetix.WizardControl
{
    /// <summary>
    /// Immutable once constructed, since both values are exposed through read-only properties.
    /// </summary>
    public class WizardButtonState
    {
        bool enable = false;
        string text = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardButtonState"/> class.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        /// <param name="text">The text.</param>
        public WizardButtonState(bool enable, string text)
        {
            this.enable = enable;
            this.text = text;
        }

        /// <summary>
        /// A null ButtonText means no caption was given for this state.
        /// </summary>
        public WizardButtonState(bool enable)
        {
            this.enable = enable;
            this.text = null;
        }

        public bool Enable => enable;

        public string ButtonText => text;
    }
}

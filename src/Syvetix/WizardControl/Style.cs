/*
 * Defines a set of top-bar appearance settings and a preset factory that fills one with embedded
 * header art, a logo, point-sized fonts and white text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syvetix.WizardControl
{
    public static class Styling
    {
        /// <summary>
        /// Gives the same embedded header resource that the preset assigns to
        /// TopBarBackgroundImage.
        /// </summary>
        public static Image TopBarImage => Syvetix.WizardControl.Properties.Resources.Header2;

        public static Style GetDynamics2013Style()
        {
            // Each call builds new Font objects, so callers never share font instances across
            // styles; the title is 14pt bold and the description 8pt regular.
            return new Style
            {
                TopBarBackgroundImage = Syvetix.WizardControl.Properties.Resources.Header2,
                TopBarTitleFont = new Font("Microsoft Sans Serif", 14, FontStyle.Bold, GraphicsUnit.Point),
                TopBarDescFont = new Font("Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Point),
                TopBarLogo = Syvetix.WizardControl.Properties.Resources.logo_trans_white,
                TopBarTitleColor = Color.White,
                TopBarDescColor = Color.White,
                TopBarLogoOrientation = Orientation.TopRight
            };
        }
    }

    public class Style
    {
        public Image TopBarBackgroundImage { get; set; }

        public Font TopBarTitleFont { get; set; }

        public Font TopBarDescFont { get; set; }

        public Image TopBarLogo { get; set; }

        public Color TopBarTitleColor { get; set; }

        public Color TopBarDescColor { get; set; }

        public Orientation TopBarLogoOrientation { get; set; }
    }
}

/*
 * Declares the designated government entity panel. CompanyFieldsEditor lays out the nine names in
 * SupportedData under the given title, and DesignatedEntityInfo returns the edited values kept by
 * the base class.
 */
using System.Collections.Generic;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// The designated government entity of a 1094-C.
    /// </summary>
    public class DesignatedEntityInfoEditor : CompanyFieldsEditor
    {
        public static List<string> SupportedData = new List<string> { "DesignatedEntityName", "DesignatedEntityEIN", "DesignatedEntityAddress1", "DesignatedEntityAddress2", "DesignatedEntityCity", "DesignatedEntityState", "DesignatedEntityZip", "DesignatedEntityContactName", "DesignatedEntityContactPhone" };

        public DesignatedEntityInfoEditor() : base("Designated Government Entity") { }

        public override decimal AddOrder
        {
            // 3 places it after the contact panel (2) and before the other ALE members panel (4.2)
            // in the form's AddOrder sort.
            get { return 3; }
        }

        protected override List<string> Fields
        {
            get { return SupportedData; }
        }

        public Dictionary<string, object> DesignatedEntityInfo
        {
            get { return Values; }
        }
    }
}

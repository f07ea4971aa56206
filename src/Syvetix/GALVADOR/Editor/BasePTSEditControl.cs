using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor
{
    /// <summary>
    /// Base of the editor panels of PTSEditForm. The form makes one of each kind per company, keeps
    /// those whose SupportsData accepts the spec's fields, initializes them by InitializationOrder
    /// and lays them out by ControlType and AddOrder.
    /// </summary>
    public abstract class BasePTSEditControl : UserControl
    {
        /// <summary>
        /// Place of the panel among the panels of its ControlType.
        /// </summary>
        public abstract decimal AddOrder { get; }

        /// <summary>
        /// Panels are initialized from low to high; the totals panel (10) comes last because it
        /// reads the other panels.
        /// </summary>
        public virtual decimal InitializationOrder
        {
            get { return 0; }
        }

        /// <summary>
        /// The page of the form that the panel is shown on.
        /// </summary>
        public virtual string ControlType
        {
            get { return "Company"; }
        }

        public string CompanyID { get; private set; }
        public string State { get; private set; }
        public string LocalCode { get; private set; }
        public string AtlasType { get; private set; }
        public string MunicipalityCode { get; set; }
        public PTSEditForm ParentEditForm { get; private set; }

        public virtual void Init(List<UtilizedDataField> utilizedData, IDataProvider dataProvider, string companyID, string state, string localCode, string atlasType, PTSEditForm parentEditForm)
        {
            CompanyID = companyID;
            State = state;
            LocalCode = localCode;
            AtlasType = atlasType;
            ParentEditForm = parentEditForm;
        }

        public abstract bool SupportsData(List<UtilizedDataField> utilizedData);

        public virtual int GetCurrentErrors()
        {
            return 0;
        }

        /// <summary>
        /// The type of a grid column: the data provider field's type, else string.
        /// </summary>
        protected Type GetTypeForColumn(string entityName, string columnName)
        {
            return Type.GetType(ParentDataMapping.GetTypeFor(entityName, columnName) ?? "") ?? typeof(string);
        }

        /// <summary>
        /// Runs the looping function that a spec's loop stored on its entity: the data provider and
        /// this panel's company come first, then the function's parameters, read as dates where the
        /// function takes dates.
        /// </summary>
        protected IEnumerable<Dictionary<string, object>> GetEnumerable(object function, List<string> functionParams, IDataProvider dataProvider)
        {
            var parameters = function.GetType().GetMethod("Invoke").GetParameters();
            var args = new List<object> { dataProvider, CompanyID };
            for (int i = 2; i < parameters.Length; i++)
            {
                string value = functionParams[i - 2];
                args.Add(parameters[i].ParameterType == typeof(DateTime) ? (object)DateTime.Parse(value, CultureInfo.CurrentCulture) : value);
            }
            return (IEnumerable<Dictionary<string, object>>)((Delegate)function).DynamicInvoke(args.ToArray());
        }
    }
}

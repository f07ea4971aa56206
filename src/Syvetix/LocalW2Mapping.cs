/*
 * Holds how one deduction code maps to a locality, municipality, state and LocalW2ID, plus a
 * quarterly flag, with an optional tax code mapping that can stand in for the municipality.
 */
using TalveNix.PeldaRelSpace;

namespace Syvetix {
    public class LocalW2Mapping {
        private string deduction;
        private string locality;
        private string municipality;
        private string state;
        private string localw2id;
        private bool isquarterly;
        public GSLocalTaxCodeMappingForReporting GSLocalTaxCodeMapping;
        /// <summary>
        /// The parameterless form leaves every field null or false for the properties to fill.
        /// </summary>
        public LocalW2Mapping() { }
        public LocalW2Mapping(string deduction, string locality, string municipality, string state, string localw2id, bool isquarterly) {
            this.deduction = deduction;
            this.locality = locality;
            this.municipality = municipality;
            this.state = state;
            this.localw2id = localw2id;
            this.isquarterly = isquarterly;
        }

        public string DeductionCode {
            get {
                return deduction;
            }

            set {
                deduction = value;
            }
        }

        public string Locality {
            get {
                return locality;
            }

            set {
                locality = value;
            }
        }

        public string Municipality {
            get {
                // When a tax code mapping is attached and the state is neither OH nor PA, the
                // mapped GSLocalTaxCode is returned instead of the stored municipality; e.g. a TX
                // mapping returns its code, while an OH one returns the stored value. The setter
                // always writes the stored field, which this branch then ignores.
                if(this.GSLocalTaxCodeMapping != null && this.StateAbbreviation != "OH" && this.StateAbbreviation != "PA") {
                    return GSLocalTaxCodeMapping.GSLocalTaxCode;
                } else {
                    return municipality;
                }
            }

            set {
                municipality = value;
            }
        }

        public string StateAbbreviation {
            get {
                return state;
            }

            set {
                state = value;
            }
        }

        public string LocalW2ID {
            get {
                return localw2id;
            }

            set {
                localw2id = value;
            }
        }

        public bool IsQuarterly {
            get {
                return isquarterly;
            }

            set {
                isquarterly = value;
            }
        }
    }
}

using System;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// ConfigFileType is derived from XMLObjString to implement enumerate type.
    /// </summary>
    public class ConfigFileType : XMLObjString {
        /* All enumerated values defined and stored with its name values */
        protected static string[] m_strElementNames = {"current", "lastgood", "default", null};
        /// <summary>
        /// Order matches m_strElementNames: Current=0, Lastgood=1, Default=2; the null entry ends
        /// the list.
        /// </summary>
        public enum Values {_unknown=-1, Current=0, Lastgood, Default};
        protected ConfigFileType.Values m_nValue;	//member variable holds enumeratd value

        /* setValue() sets the ConfigFileType value from string */
        public override void setValue(string strValue) {
            // The original text is kept even when it maps to _unknown.
            base.setValue (strValue);
            // Convert strValue to enumerated value
            if (strValue.Equals ("current")) {			//	"current"
                m_nValue = Values.Current;
            } else if (strValue.Equals ("lastgood")) {	//	"lastgood"
                m_nValue = Values.Lastgood;
            } else if (strValue.Equals ("default")) {	//	"default"
                m_nValue = Values.Default;
            } else {							//	illegal name
                // Any other spelling, including a different case, becomes _unknown.
                m_nValue = Values._unknown;
            }
        }
        /* setValue() sets the ConfigFileType value from Values enum */
        public void setValue(Values nValue) {
            m_nValue = nValue;
        }
        /* getValueStrings() returns the array holds all values in string*/
        public static string[] getValueStrings() {
            return m_strElementNames;
        }
        /* MakeString() converts enumerated value to string value */
        protected override void MakeString() {
            MakeString ("");
        }
        /* MakeString() converts enumerated value to string value */
        protected  override void MakeString(string format)	{
            switch (m_nValue) {
            case Values.Current:			// ConfigFileType.Current
                base.setValue ("current");
                break;
            case Values.Lastgood:			// ConfigFileType.Lastgood
                base.setValue ("lastgood");
                break;
            case Values.Default:			// ConfigFileType.Default
                base.setValue ("default");
                break;
            default:						// illegal value
                // An unknown value serialises as an empty string.
                base.setValue ("");
                break;
            }		// end of switch
        }
    }
}

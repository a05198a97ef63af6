using System;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// PromptRespType is derived from XMLObjString to implement XML's PromptRespType, which has enumerated values.
    /// </summary>
    public class PromptRespType : XMLObjString {
        /* All enumerated values defined and stored with its name values */
        protected static string[] m_strElementNames = {"OK", "CANCEL", "YES", "NO", null};
        /// <summary>
        /// Order matches m_strElementNames: OK=0, CANCEL=1, YES=2, NO=3; the final null ends the
        /// list.
        /// </summary>
        public enum Values {_unknown=-1, OK=0, CANCEL, YES, NO};
        protected PromptRespType.Values m_nValue;	//member variable holds enumeratd value

        /* setValue() sets the PromptRespType value from string */
        public override void setValue(string strValue) {
            // The raw text is kept even when it is not one of the four names.
            base.setValue (strValue);
            // Convert strValue to enumerated value
            if (strValue.Equals ("OK")) {				//	"OK"
                m_nValue = Values.OK;
            } else if (strValue.Equals ("CANCEL")) {	//	"CANCEL"
                m_nValue = Values.CANCEL;
            } else if (strValue.Equals ("YES")) {		//	"YES"
                m_nValue = Values.YES;
            } else if (strValue.Equals ("NO")) {		//	"NO"
                m_nValue = Values.NO;
            } else {							//	illegal name
                // Matching is case-sensitive, so "ok" becomes _unknown.
                m_nValue = Values._unknown;
            }
        }
        /* setValue() sets the PromptRespType value from Values enum */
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
            case Values.OK:				// PromptRespType.OK
                base.setValue ("OK");
                break;
            case Values.CANCEL:			// PromptRespType.CANCEL
                base.setValue ("CANCEL");
                break;
            case Values.YES:				// PromptRespType.YES
                base.setValue ("YES");
                break;
            case Values.NO:				// PromptRespType.NO
                base.setValue ("NO");
                break;
            default:						// illegal value
                // _unknown serialises as an empty string.
                base.setValue ("");
                break;
            }		// end of switch
        }
    }
}

using System;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// RespType is derived from XMLObjString to implement XML's RespType, which has enumerated values.
    /// </summary>
    public class RespType : XMLObjString {
        /* All enumerated values defined and stored with its name values */
        protected static string[] m_strElementNames = {"ACK", "Running", "Completed", "Error", null};
        /// <summary>
        /// Enum order matches m_strElementNames, so Values n corresponds to entry n; keep both in
        /// step when adding a value.
        /// </summary>
        public enum Values {_unknown=-1, ACK=0, Running, Completed, Error};
        protected RespType.Values m_nValue;	//member variable holds enumeratd value

        /* setValue() sets the RespType value from string */
        public override void setValue(string strValue) {
            // The raw text is kept even when it is not a known name.
            base.setValue (strValue);
            // Convert strValue to enumerated value
            if (strValue.Equals ("ACK")) {			//	"ACK"
                m_nValue = Values.ACK;
            } else if (strValue.Equals ("Running")) {		//	"Running"
                m_nValue = Values.Running;
            } else if (strValue.Equals ("Completed")) {		//	"Completed"
                m_nValue = Values.Completed;
            } else if (strValue.Equals ("Error")) {		//	"Error"
                m_nValue = Values.Error;
            } else {						//	illegal name
                // Matching is exact and case-sensitive, so "ack" maps to _unknown.
                m_nValue = Values._unknown;
            }
        }
        /* setValue() sets the RespType value from Values enum */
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
            case Values.ACK:				// RespType.ACK
                base.setValue ("ACK");
                break;
            case Values.Running:			// RespType.Running
                base.setValue ("Running");
                break;
            case Values.Completed:			// RespType.Completed
                base.setValue ("Completed");
                break;
            case Values.Error:				// RespType.Error
                base.setValue ("Error");
                break;
            default:						// illegal value
                // _unknown, or any out-of-range value, serialises as an empty string.
                base.setValue ("");
                break;
            }		// end of switch
        }
    }
}

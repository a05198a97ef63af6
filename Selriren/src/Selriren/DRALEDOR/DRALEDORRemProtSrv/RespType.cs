/*
 * Converts a response status among ACK, Running, Completed and Error between its XML text and the
 * Values enum. Text set through setValue(string) survives only if it matches a name exactly.
 * Otherwise the enum becomes _unknown, and the next read through getValue or toString yields an
 * empty string.
 */
using System;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class RespType : XMLObjectCS.XMLObjString
	{
		public enum Values
		{
			_unknown = -1,
			ACK = 0,
	Running = 1,
	Completed = 2,
	Error = 3
		}

		protected Values m_nValue;
		protected static string[] m_strElementNames = { "ACK", "Running", "Completed", "Error", null};

		public override void setValue(string strValue)
		{
			base.setValue(strValue);

			if (strValue.Equals("ACK")) {
				m_nValue = Values.ACK;
			} else if (strValue.Equals("Running")) {
				m_nValue = Values.Running;
			} else if (strValue.Equals("Completed")) {
				m_nValue = Values.Completed;
			} else if (strValue.Equals("Error")) {
				m_nValue = Values.Error;
			} else {
				m_nValue = Values._unknown;
			}
		}

		/// <summary>
		/// Only the enum changes here, and the stored text catches up when MakeString runs on the
		/// next read.
		/// </summary>
		public void setValue(Values nValue)
		{
			m_nValue = nValue;
		}

		public static string[] getValueStrings()
		{
			return m_strElementNames;
		}

		protected override void MakeString()
		{
			MakeString("");
		}

		protected override void MakeString(string format)
		{
			switch (m_nValue) {
			    case Values.ACK:
				base.setValue("ACK");
				break;

			    case Values.Running:
				base.setValue("Running");
				break;

			    case Values.Completed:
				base.setValue("Completed");
				break;

			    case Values.Error:
				base.setValue("Error");
				break;
		
			    default:
				base.setValue("");
				break;
		
			} // switch
		}
	}
}

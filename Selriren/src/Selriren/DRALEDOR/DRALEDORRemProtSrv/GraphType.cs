/*
 * Converts a graph kind between its XML text and the Values enum. The string setter parses with
 * exact, case-sensitive matches, and the enum decides the text each time it is read.
 */
using System;


namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class GraphType : XMLObjectCS.XMLObjString
	{
		public enum Values
		{
			_unknown = -1,
			Signal = 0,
	Pitch = 1,
	Roll = 2,
	Yaw = 3,
	Adjx = 4,
	Adjy = 5,
	Adjz = 6
		}

		protected Values m_nValue;
		/// <summary>
		/// Names are in enum order, so entry i is the text for the Values member numbered i, and a
		/// null entry follows the seven names.
		/// </summary>
		protected static string[] m_strElementNames = { "signal", "pitch", "roll", "yaw", "adjx", "adjy", "adjz", null};

		public override void setValue(string strValue)
		{
			base.setValue(strValue);

			if (strValue.Equals("signal")) {
				m_nValue = Values.Signal;
			} else if (strValue.Equals("pitch")) {
				m_nValue = Values.Pitch;
			} else if (strValue.Equals("roll")) {
				m_nValue = Values.Roll;
			} else if (strValue.Equals("yaw")) {
				m_nValue = Values.Yaw;
			} else if (strValue.Equals("adjx")) {
				m_nValue = Values.Adjx;
			} else if (strValue.Equals("adjy")) {
				m_nValue = Values.Adjy;
			} else if (strValue.Equals("adjz")) {
				m_nValue = Values.Adjz;
			} else {
				m_nValue = Values._unknown;
			}
		}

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

		/// <summary>
		/// An unset or _unknown value writes an empty string. For example, setValue("Yaw") fails to
		/// match "yaw", so the value becomes _unknown, and getValue then returns "".
		/// </summary>
		protected override void MakeString(string format)
		{
			switch (m_nValue) {
			    case Values.Signal:
				base.setValue("signal");
				break;

			    case Values.Pitch:
				base.setValue("pitch");
				break;

			    case Values.Roll:
				base.setValue("roll");
				break;

			    case Values.Yaw:
				base.setValue("yaw");
				break;

			    case Values.Adjx:
				base.setValue("adjx");
				break;

			    case Values.Adjy:
				base.setValue("adjy");
				break;

			    case Values.Adjz:
				base.setValue("adjz");
				break;

			    default:
				base.setValue("");
				break;

			} // switch
		}
	}
}

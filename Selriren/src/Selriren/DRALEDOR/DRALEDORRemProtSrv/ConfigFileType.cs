/*
 * Converts a config-file kind between its XML text and the Values enum. setValue(string) keeps the
 * raw text and parses it with case-sensitive matches, falling back to _unknown. Before each read,
 * MakeString rewrites the text from the enum. So setValue("Current") reads back as "", while
 * setValue(Values.Lastgood) reads back as "lastgood".
 */
using System;

namespace Selriren.DRALEDOR.DRALEDORRemProtSrv
{
	public class ConfigFileType : XMLObjectCS.XMLObjString
	{
		public enum Values
		{
			_unknown = -1,
			Current = 0,
	Lastgood = 1,
	Default = 2
		}

		protected Values m_nValue;
		protected static string[] m_strElementNames = { "current", "lastgood", "default", null};

		public override void setValue(string strValue)
		{
			base.setValue(strValue);

			if (strValue.Equals("current")) {
				m_nValue = Values.Current;
			} else if (strValue.Equals("lastgood")) {
				m_nValue = Values.Lastgood;
			} else if (strValue.Equals("default")) {
				m_nValue = Values.Default;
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

		protected override void MakeString(string format)
		{
			switch (m_nValue) {
			    case Values.Current:
				base.setValue("current");
				break;

			    case Values.Lastgood:
				base.setValue("lastgood");
				break;

			    case Values.Default:
				base.setValue("default");
				break;
		
			    default:
				base.setValue("");
				break;
		
			} // switch
		}
	}
}

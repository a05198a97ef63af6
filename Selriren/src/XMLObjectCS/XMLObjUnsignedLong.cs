/*
 * Keeps a ulong beside the stored text. setValue(string) parses the text into the ulong, and
 * MakeString formats the ulong back into text using the given format.
 */
namespace XMLObjectCS
{
	public class	XMLObjUnsignedLong : XMLObjString
	{
		protected ulong	m_nValue;

		public override void	setValue(string	value)
		{
			base.setValue(value);
			m_nValue = ulong.Parse(value);
		}

		public void	setValue(ulong	nValue)
		{
			m_nValue = nValue;
		}

		protected override void	MakeString(string	format)
		{
			m_strValue = m_nValue.ToString(format);
		}
	};  //  XMLObjUnsignedLong
}

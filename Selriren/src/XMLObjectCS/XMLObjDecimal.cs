namespace XMLObjectCS
{
	/// <summary>
	/// Keeps the text from the string base together with a parsed double; MakeString rebuilds the
	/// text from the double.
	/// </summary>
	public class	XMLObjDecimal : XMLObjString
	{
		protected double	m_fValue;

		public override void	setValue(string	value)
		{
			base.setValue(value) ;
			// double.Parse uses the invariant culture and throws on malformed or null input; the
			// base value has already been set by then.
			m_fValue = double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Sets only the double; the stored string is updated only when MakeString runs.
		/// </summary>
		public void	setValue(double	fValue)
		{
			m_fValue = fValue;
		}

		protected override void	MakeString(string	format)
		{
			m_strValue = m_fValue.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
		}
	}  //  XMLObjDecimal
}

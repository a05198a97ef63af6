namespace XMLObjectCS
{
	/// <summary>
	/// Parses true from "1" and from any value longer than one character whose first letter is
	/// T or t.
	/// </summary>
	public class	XMLObjBoolean : XMLObjString
	{
		protected bool	m_bValue;

		public override void	setValue(string	value)
		{
			base.setValue(value);
			// A single "T" or "t" parses as false because of the length test; "tx" gives true.
			if (((1 < value.Length) && ((('T' == value[0]) || ('t' == value[0])))) || ("1" == value))
				m_bValue = true;
			else
				m_bValue = false;
		}

		/// <summary>
		/// Sets only the flag; the string form changes only when MakeString runs.
		/// </summary>
		public void	setValue(bool	bValue)
		{
			m_bValue = bValue;
		}

		public bool		getValue()
		{
			return m_bValue;
		}

		/// <summary>
		/// Always writes lowercase "true" or "false" and ignores the format argument.
		/// </summary>
		protected override void	MakeString(string	format)
		{
			if (m_bValue)
				m_strValue = "true";
			else
				m_strValue = "false";
		}
	};  //  XMLObjBoolean
}

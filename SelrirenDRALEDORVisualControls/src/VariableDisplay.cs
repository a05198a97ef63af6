/*
 * Shows one controller variable as a sunken label. Value reads and writes the label text, and
 * VariableName comes from the control's Name.
 */
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Windows.Forms;

namespace Selriren.DRALEDOR.VisualControls
{
	public class VariableDisplay : SystemLabel, IControllerVariable
	{
		public VariableDisplay()
		{
			BorderStyle = BorderStyle.Fixed3D;
		}

		#region IControllerVariable Members

		/// <summary>
		/// Hides the base Label member: reads always give an empty string and writes are ignored.
		/// </summary>
		public new string Label
		{
			get { return ""; }
			set { }
		}

		public new string Value
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// Stays at -1 until a caller assigns an index.
		/// </summary>
		private int controllerIndex = -1;
		public int ControllerIndex
		{
			get { return controllerIndex; }
			set { controllerIndex = value; }
		}

		public bool RequestUpdates
		{
			get { return true; }
		}

		public string VariableName
		{
			get { return Name; }
		}

		#endregion
	}
}

/*
 * Declares the delegate signatures for the controls' command-click, mouse-over, status-click and
 * remote-changed events; the command delegates carry their own argument types.
 */
using System;

namespace Selriren.DRALEDOR.VisualControls
{
	#region CommandClick Delegates
	[Serializable()]
	public delegate void CommandClickEventHandler(Object sender, CommandClickEventArgs e);
	#endregion

	#region MouseOver Delegates
	[Serializable()]
	public delegate void CommandMouseOverEventHandler(Object sender, CommandMouseOverEventArgs e);
	#endregion

	#region StatusClick Delegates
	/// <summary>
	/// Status clicks and remote changes pass plain EventArgs, so their handlers receive no extra
	/// data.
	/// </summary>
	[Serializable()]
	public delegate	void StatusClickEventHandler(object sender, System.EventArgs e);
	#endregion

    #region RemoteChanged Delegates
    [Serializable()]
    public delegate void RemoteChangedEventHandler(object sender, System.EventArgs e);
    #endregion

}

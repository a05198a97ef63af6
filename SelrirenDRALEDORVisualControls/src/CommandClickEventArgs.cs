/*
 * Event argument types for command controls. One carries the clicked command string, the other
 * carries no data.
 */
using System;

namespace Selriren.DRALEDOR.VisualControls
{
    public class CommandClickEventArgs : System.EventArgs
    {
        private string eventCommand;
        public string EventCommand 
        { 
            get
            {
                return eventCommand;
            }
            set
            {
                eventCommand = value;
            }
        }

        public CommandClickEventArgs(string command)
        {
            // Writes a console trace each time a click argument is built.
            System.Console.WriteLine("...Command Clicked...\n");
            eventCommand = command;
        }
    }
	public class CommandMouseOverEventArgs : System.EventArgs
    {
        public CommandMouseOverEventArgs()
        {
        }
    }
}

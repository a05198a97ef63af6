/*
 * Holds a string list behind a property; it stays null until assigned.
 */
using System.Collections.Generic;

namespace DRALEDORRemote
{
    public class CoreChangedList
    {
        List<string> coreList;

        public List<string> CoreList
        {
            get { return coreList; }
            set { coreList = value; }
        }
    }
}

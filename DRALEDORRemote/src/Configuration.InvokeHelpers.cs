/*
 * Small holder classes pair a value with the owning form so that a parameterless method can later
 * act on its controls; set both fields before calling.
 */
using System;

using System;
using System.Windows.Forms;



namespace DRALEDORRemote
{
	public partial class Configuration : System.Windows.Forms.Form
	{
        private sealed class SatelliteItemAdder
        {
            public string name;
            public Configuration owner;

            public SatelliteItemAdder()
            {
            }

            public void AddToSelection()
            {
                // Fails if owner was never assigned; a null name is added as is.
                this.owner.satelliteSelection.Items.Add(this.name);
            }
        }

        private sealed class FeedIndexReader
        {
            public int curFeedIndex;
            public Configuration owner;

            public FeedIndexReader()
            {
            }

            public void ReadSelectedIndex()
            {
                // SelectedNode must be non-null; Index counts only among that node's siblings.
                this.curFeedIndex = this.owner.feedTreeView.SelectedNode.Index;
            }
        }


	}

}

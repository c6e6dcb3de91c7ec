using Microsoft.SharePoint;

namespace OSSEventManager {
	/// <summary>
	/// Event Data for selected List
	/// </summary>
    public class OSSExpEventArgs : System.EventArgs {
        private SPList _list;

		/// <summary>
		/// Carries the list the user picked to other parts of the tool.
		/// </summary>
		public OSSExpEventArgs( SPList list) {
            _list = list;
        }

        public SPList SelectedList {
            get { return _list; }
        }
    }
}

/*
 * Provides a BindingList that can sort and search, and on top of it a list of controller
 * variables. SetVariableList rebuilds that list from a VariableFldList, keeping variables marked
 * for updates and dropping the rest, and fills a lookup from controller index to variable. The
 * UpdateData overloads then use that lookup to set new values and raise ItemChanged. BindVariable
 * reuses or adds a variable by name and ties it to the caller's SynchronizationContext.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using XMLObjectCS;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli
{
    /// <summary>
    /// This class is derived from BindingList in order to provide data sorting
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SortableBindingList<T> : BindingList<T> {
        private bool internalSorted = false;
        private ListSortDirection internalSortDirection = ListSortDirection.Ascending;
        private PropertyDescriptor internalSortProperty = null;

        protected override bool IsSortedCore {
            get {
                return internalSorted;
            }
        }

        protected override ListSortDirection SortDirectionCore {
            get {
                return internalSortDirection;
            }
        }

        protected override PropertyDescriptor SortPropertyCore {
            get {
                return internalSortProperty;
            }
        }

        protected override bool SupportsChangeNotificationCore {
            get {
                return true;
            }
        }

        protected override bool SupportsSortingCore {
            get {
                return true;
            }
        }

        protected override bool SupportsSearchingCore {
            get {
                return true;
            }
        }


        /// <summary>
        /// Linear scan that returns the first position whose property value equals key, or -1; null
        /// items are skipped, and Object.Equals lets a null key match a null property value.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key) {
            if (prop == null)
                throw new ArgumentNullException("prop");

            for (int i = 0; i < this.Count; ++i) {
                object item = this[i];
                if (item != null) {
                    if (Object.Equals(key, prop.GetValue(item))) {
                        return i;
                    }
                }
            }
            return -1;
        }

        protected override void ApplySortCore(PropertyDescriptor property, System.ComponentModel.ListSortDirection direction) {
            // The sort is done in place only when the inner list is a List<T>; otherwise the sort
            // flags stay unchanged, but a Reset is still raised.
            List<T> items = this.Items as List<T>;

            if (items != null) {
                PropertyComparer<T> pc = new PropertyComparer<T>(property, direction);
                items.Sort(pc);
                internalSorted = true;
                internalSortDirection = direction;
                internalSortProperty = property;
            }

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));

        }
    }

    /// <summary>
    /// VariableDataSource provides access to the controller variable data contained 
    /// by the remote
    /// </summary>
    public class VariableDataSource : SortableBindingList<ControllerVariable> {
        private Dictionary<int, ControllerVariable> dictionaryByIndex;
        private DRALEDORRemote remoteConnection;

        public VariableDataSource(DRALEDORRemote remote) {
            remoteConnection = remote;
        }

        public ControllerVariable BindVariable(String name) {
            ControllerVariable result = GetOrCreate(name);
    
            if (result != null) {
                result.SetSystemUpdateRequest(true);
                // Captures the calling thread's context, which is null when that thread has none
                // set.
                result.SyncContext = SynchronizationContext.Current;
            }            
            
            return result;
        }

        protected override bool SupportsSearchingCore {
            get {
                return true;
            }
        
        }

        protected override bool SupportsChangeNotificationCore {
            get {
                return true;
            }
        }

        protected override int FindCore(
	           PropertyDescriptor prop, object key) {
            return base.FindCore(prop, key);
        }

        /// <summary>
        /// Private, so outside calls to Clear still reach BindingList's own Clear; this one
        /// replaces the index lookup and keeps only variables whose RequestUpdates is true.
        /// </summary>
        private void Clear() {
            int i = 0;

            this.dictionaryByIndex = new Dictionary<int,ControllerVariable>();
 
            while (i < this.Count) {
                if (this.Items[i].RequestUpdates) {
                    this.Items[i].Clear();
                    // Advance only when the item is kept, because RemoveItem shifts later items
                    // down. For A(keep), B(drop), C(keep): i=0 keeps A, i=1 removes B, then i=1
                    // keeps C.
                    i++;
                }
                else {
                    this.RemoveItem(i);
                }
            }
        }


        private ControllerVariable GetOrCreate(string name) {

            ControllerVariable result = null;
            try {
                // Linear search by VariableName; the first match wins, so with duplicate names the
                // earlier entry is returned.
                foreach (ControllerVariable variable in this.Items) {
                    if (variable.VariableName.Equals(name)) {
                        result = variable;
                        break;
                    }
                }
                if (result == null) {
                    result = new ControllerVariable(remoteConnection, name);
                    this.Add(result);
                }
            }
            catch (Exception e) {
                // The exception is swallowed after logging, and the method returns whatever result
                // held, which may be null.
                Console.WriteLine("Exception occurred in GetOrCreate - " + e.Message);
            }
            return result;
        }



        public void SetVariableList(VariableFldList oData) {
            Clear();
            // Blocks the calling thread for one second between clearing and repopulating.
            System.Threading.Thread.Sleep(1000);
            for (int i = 0; i < oData.m_Fields.Count; ++i) {
                ControllerVariable variable = GetOrCreate(oData.m_Fields[i].m_Name.getValue());
                variable.UpdateVariable(oData.m_Fields[i]);
                // Dictionary.Add throws ArgumentException if two fields share a ControllerIndex.
                dictionaryByIndex.Add(variable.ControllerIndex, variable);
            }
            this.ResetBindings();
        }

        public void UpdateData(int nIndex, string value) {
            ControllerVariable variable = null;
            // The lookup is null until the first SetVariableList; an unknown index leaves variable
            // null, and the call does nothing.
            if (dictionaryByIndex != null)
                dictionaryByIndex.TryGetValue(nIndex, out variable);
            if (variable != null) {
                variable.SetValue(value);
                // This is the position in the current, possibly sorted, order: if index 7 maps to
                // a variable now at list position 2, ItemChanged is raised for 2.
                int itemIndex = this.Items.IndexOf(variable);
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, itemIndex));
            }
        }

        public void UpdateData(VariableDataResp oData) {
            // update variable data
            for (int i = 0; i < oData.m_FieldData.Count; ++i) {
                // Each entry pairs a controller index with its new text and is applied through the
                // other overload.
                UpdateData(oData.m_FieldData[i].m_Index.Value, oData.m_FieldData[i].m_Data.getValue());
            }
        }
    }
}

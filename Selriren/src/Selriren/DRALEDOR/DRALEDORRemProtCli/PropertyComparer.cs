/*
 * Orders two items by the value a PropertyDescriptor reads from each, with the property and
 * direction fixed at construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Selriren.DRALEDOR.DRALEDORRemProtCli {
    /// <summary>
    /// Compares two items by one property, for SortableBindingList.ApplySortCore.
    /// Nulls sort first; Descending reverses the order.
    /// </summary>
    public class PropertyComparer<T> : IComparer<T> {
        private PropertyDescriptor property;
        private ListSortDirection direction;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction) {
            this.property = property;
            this.direction = direction;
        }

        public int Compare(T x, T y) {
            object xValue = property.GetValue(x);
            object yValue = property.GetValue(y);
            int result;
            if (xValue == null)
                result = (yValue == null) ? 0 : -1;
            else if (yValue == null)
                result = 1;
            else if (xValue is IComparable)
                result = ((IComparable)xValue).CompareTo(yValue);
            else
                result = Comparer.Default.Compare(xValue.ToString(), yValue.ToString());
            // Negating flips every case, so a null that sorts first ascending (-1) sorts last
            // descending (1).
            return direction == ListSortDirection.Descending ? -result : result;
        }
    }
}

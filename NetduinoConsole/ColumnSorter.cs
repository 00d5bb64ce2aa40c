using System;
using System.Collections;
using System.Windows.Forms;

namespace NetduinoConsole
{
    /// <summary>
    /// This class provides a comparer for ListViewItems.
    /// </summary>
    public class ColumnSorter : IComparer
    {
        private int _columnToSort;
        private SortOrder _orderOfSort;
        private CaseInsensitiveComparer _objectCompare;
        /// <summary>
        /// Matched exactly and case-sensitively against "varchar", "datetime" and "int". Any other
        /// value, including null, falls to the case-insensitive default branch.
        /// </summary>
        private string _dataType;

        /// <summary> Class Contructor, initializes various elements  </summary>
        public ColumnSorter()
        {
            // Initialize the column to '0'.
            _columnToSort = 0;
            // Initialize the sort order to 'none'.
            _orderOfSort = SortOrder.None;
            // Initialize the CaseInsensitiveComparer object.
            _objectCompare = new CaseInsensitiveComparer();
            // The default "varchar" uses String.Compare, which respects case, so "abc" and "ABC"
            // order differently. Only an unrecognized type ignores case.
            _dataType = "varchar";
        }

        /// <summary>
        /// Constructor for only the column the listview is going to sort
        /// </summary>
        /// <param name="Column"></param>
        public ColumnSorter(int Column) : this()
        {
            _columnToSort = Column;
        }

        /// <summary>
        /// Constructor for only the column and order.  This uses the column constructor
        /// plus sets the sort order
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="Order"></param>
        public ColumnSorter(int Column, SortOrder Order) : this(Column)
        {
            _orderOfSort = Order;
        }

        /// <summary>
        ///  Constructor for the column, order and datatype.  This uses the column and order
        ///  constructor plus passes the datatype to the private string
        /// </summary>
        /// <param name="Column"></param>
        /// <param name="Order"></param>
        /// <param name="DataType"></param>
        public ColumnSorter(int Column, SortOrder Order, string DataType) : this(Column, Order)
        {
            _dataType = DataType;
        }

        /// <summary> This method is inherited from the IComparer interface.
        /// It compares the two objects passed according to the column's data type. </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y'
        /// and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listViewX, listViewY;

            // Cast the objects to be compared to ListViewItem objects
            listViewX = (ListViewItem)x;
            // A cast throws InvalidCastException if the list holds anything other than
            // ListViewItem objects.
            listViewY = (ListViewItem)y;

            // Every branch reads SubItems[_columnToSort]. A row with fewer columns throws
            // ArgumentOutOfRangeException.
            switch (_dataType)
            {
                case "varchar":
                    compareResult = String.Compare(listViewX.SubItems[_columnToSort].Text,
                    listViewY.SubItems[_columnToSort].Text);
                    break;
                case "datetime":
                    // Convert to DateTime and compare.
                    compareResult = DateTime.Compare(Convert.ToDateTime(listViewX.SubItems[_columnToSort].Text),
                    Convert.ToDateTime(listViewY.SubItems[_columnToSort].Text));
                    break;
                case "int":
                    // Convert to int and compare; equal values compare as 0.
                    compareResult = Convert.ToInt32(listViewX.SubItems[_columnToSort].Text)
                        .CompareTo(Convert.ToInt32(listViewY.SubItems[_columnToSort].Text));
                    break;
                default: //Compare the two items case insensitively
                    // CaseInsensitiveComparer uses the current culture at construction to fold
                    // case.
                    compareResult = _objectCompare.Compare(listViewX.SubItems[_columnToSort].Text,
                        listViewY.SubItems[_columnToSort].Text);
                    break;
            }

            // Calculate correct return value based on object comparison
            if (_orderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            }
            else if (_orderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }

        /// <summary> The Column Number to sort </summary>
        /// <value> The Column Number</value>
        public int SortColumn
        {
            get
            {
                return _columnToSort;
            }
            set
            {
                // Not range-checked here. A bad index only fails later, inside Compare.
                _columnToSort = value;
            }
        }
        /// <summary> The sort order enum </summary>
        /// <value> The SortOrder </value>
        public SortOrder Order
        {
            get
            {
                return _orderOfSort;
            }
            set
            {
                _orderOfSort = value;
            }
        }
    }
}

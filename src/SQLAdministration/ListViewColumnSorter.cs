using System;
using System.Collections;
using System.Windows.Forms;

namespace SQLAdministration
{
/// <summary>
/// This class is an implementation of the 'IComparer' interface.
/// </summary>
public class ListViewColumnSorter : IComparer
{
	/// <summary>
	/// Specifies the column to be sorted
	/// </summary>
	private int ColumnToSort;
	/// <summary>
	/// Specifies the order in which to sort (i.e. 'Ascending').
	/// </summary>
	private SortOrder OrderOfSort;
	/// <summary>
	/// Case insensitive comparer object
	/// </summary>
	private CaseInsensitiveComparer ObjectCompare;

	/// <summary>
	/// Class constructor.  Initializes various elements
	/// </summary>
	public ListViewColumnSorter()
	{
		// Initialize the column to '0'
		ColumnToSort = 0;

		// Initialize the sort order to 'none'
		OrderOfSort = SortOrder.None;

		// Initialize the CaseInsensitiveComparer object
		ObjectCompare = new CaseInsensitiveComparer();
	}

	/// <summary>
	/// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
	/// </summary>
	/// <param name="x">First object to be compared</param>
	/// <param name="y">Second object to be compared</param>
	/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
	public int Compare(object x, object y)
	{
		// The Tag of the sorted column picks the comparison: null compares as text, "2" as dates,
		// "3" as integers and "4" as decimals. Any other tag compares as text.
		int compareResult;
		decimal d1, d2;
		ListViewItem listviewX, listviewY;

		// Cast the objects to be compared to ListViewItem objects
		listviewX = (ListViewItem)x;
		listviewY = (ListViewItem)y;

        // Tag
        object oTag = listviewX.ListView.Columns[ColumnToSort].Tag;

        // If either item has fewer sub-items than the sort column, the two items compare as equal.
        if (ColumnToSort < listviewX.SubItems.Count && ColumnToSort < listviewY.SubItems.Count)
        {
            // Compare the two items
            if (oTag == null)
            {
                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            }
            else
            {
                string s1 = listviewX.SubItems[ColumnToSort].Text;
                string s2 = listviewY.SubItems[ColumnToSort].Text;
                if (oTag.Equals("2"))
                {
                    // An empty value compares as greater, so empty cells come last when ascending
                    // and first when descending. Dates are parsed with the current culture.
                    if (s1.Length > 0 && s2.Length > 0)
                        compareResult = ObjectCompare.Compare(Convert.ToDateTime(s1), Convert.ToDateTime(s2));
                    else
                        if (s1.Length == 0 && s2.Length > 0)
                            compareResult = 1;
                        else
                            if (s1.Length > 0 && s2.Length == 0)
                                compareResult = -1;
                            else compareResult = 0;
                }
                else if (oTag.Equals("3"))
                {
                    // Every non-empty cell of a "3" column must be integer text, or
                    // Convert.ToInt64 throws during the sort.
                    if (s1.Length > 0 && s2.Length > 0)
                        compareResult = Convert.ToInt64(s1).CompareTo(Convert.ToInt64(s2));
                    else
                        if (s1.Length == 0 && s2.Length > 0)
                            compareResult = 1;
                        else
                            if (s1.Length > 0 && s2.Length == 0)
                                compareResult = -1;
                            else compareResult = 0;
                }
                else if (oTag.Equals("4"))
                {
                    // Decimal is tried first for exact results. Its default parse rejects
                    // exponents, so a value like "1.5E-07" falls back to Double.
                    if (s1.Length > 0 && s2.Length > 0)
                        compareResult = Decimal.TryParse(s1, out d1) && Decimal.TryParse(s2, out d2) ? Decimal.Compare(d1, d2)
                            : Convert.ToDouble(s1).CompareTo(Convert.ToDouble(s2)); // - a Double in exponent notation
                    else
                        if (s1.Length == 0 && s2.Length > 0)
                            compareResult = 1;
                        else
                            if (s1.Length > 0 && s2.Length == 0)
                                compareResult = -1;
                            else compareResult = 0;
                }
                else compareResult = ObjectCompare.Compare(s1, s2);
            }

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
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
        else return 0;
	}

	/// <summary>
	/// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
	/// </summary>
	public int SortColumn
	{
		set
		{
			// This must be a valid column index of the ListView, because Compare reads that
			// column's Tag before it checks the sub-item counts.
			ColumnToSort = value;
		}
		get
		{
			return ColumnToSort;
		}
	}

	/// <summary>
	/// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
	/// </summary>
	public SortOrder Order
	{
		set
		{
			// SortOrder.None makes every pair compare as equal.
			OrderOfSort = value;
		}
		get
		{
			return OrderOfSort;
		}
	}
}
}

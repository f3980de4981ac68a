using System.ComponentModel;
using System.Windows.Forms;

namespace SQLAdministration
{
    // A list view that sorts on the clicked column (ListViewColumnSorter, Tag codes of the columns); unsorted, it keeps the order items are added in.
    public class SortListView : ListView
    {
        private ListViewColumnSorter fSorter = new ListViewColumnSorter();

        public SortListView(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (e.Column == fSorter.SortColumn)
                fSorter.Order = fSorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            else
            {
                fSorter.SortColumn = e.Column;
                fSorter.Order = SortOrder.Ascending;
            }
            ListViewItemSorter = fSorter;
            Sort();
            base.OnColumnClick(e);
        }
    }
}

// Stand-in for .NET's DataGridView behaviour on one point Mono 6.8 lacks: a handler of CellValidating that
// calls EndEdit (to read the value just typed) makes Mono raise CellValidating again, without end, until the
// stack overflows. Here a CellValidating raised while one is being handled is left out, so the inner EndEdit
// only commits the value, as on .NET; and a value the handler then sets (upper-cased, say) is put back after
// Mono's outer EndEdit has committed the typed text over it. Compiled into each assembly whose grids do this.
namespace System.Windows.Forms
{
    public class NetDataGridView : DataGridView
    {
        private bool bInCellValidating;
        private DataGridViewCell validatedCell;
        private object validatedValue;

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (bInCellValidating)
                return;
            bInCellValidating = true;
            validatedCell = null;
            try
            {
                DataGridViewCell cell = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? Rows[e.RowIndex].Cells[e.ColumnIndex] : null;
                object before = cell != null ? cell.Value : null;
                base.OnCellValidating(e);
                if (!e.Cancel && cell != null && !Equals(cell.Value, before))
                {
                    validatedCell = cell;
                    validatedValue = cell.Value;
                }
            }
            finally
            {
                bInCellValidating = false;
            }
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = validatedCell;
            validatedCell = null;
            if (cell != null && cell.RowIndex == e.RowIndex && cell.ColumnIndex == e.ColumnIndex && !Equals(cell.Value, validatedValue))
                cell.Value = validatedValue;
            base.OnCellEndEdit(e);
        }
    }
}

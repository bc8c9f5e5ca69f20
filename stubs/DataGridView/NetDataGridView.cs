// Stand-in for .NET's DataGridView behaviour on one point Mono 6.8 lacks: a handler of CellValidating that
// calls EndEdit (to read the value just typed) makes Mono raise CellValidating again, without end, until the
// stack overflows. Here a CellValidating raised while one is being handled is left out, so the inner EndEdit
// only commits the value, as on .NET; and a value the handler then sets (upper-cased, say) is put back after
// Mono's outer EndEdit has committed the typed text over it. And, as on .NET, leaving a text cell whose edit
// was not changed commits nothing: Mono would commit the box's text, which is the formatted (say masked) value.
// Compiled into each assembly whose grids do this.
namespace System.Windows.Forms
{
    public class NetDataGridView : DataGridView
    {
        private bool bInCellValidating;
        private DataGridViewCell validatedCell;
        private object validatedValue;
        private DataGridViewCell uneditedCell;
        private object uneditedValue, uneditedText;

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
                DataGridViewTextBoxEditingControl box = EditingControl as DataGridViewTextBoxEditingControl;
                uneditedCell = box != null && !box.EditingControlValueChanged ? cell : null;
                uneditedValue = before;
                uneditedText = e.FormattedValue;
                base.OnCellValidating(e);
                if (e.Cancel)
                    uneditedCell = null;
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

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = uneditedCell;
            if (cell == null || cell.RowIndex != e.RowIndex || cell.ColumnIndex != e.ColumnIndex)
                base.OnCellValueChanged(e);
            else if (Equals(cell.Value, uneditedText))
                cell.Value = uneditedValue;
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (!bInCellValidating)
                uneditedCell = null;
            DataGridViewCell cell = validatedCell;
            validatedCell = null;
            if (cell != null && cell.RowIndex == e.RowIndex && cell.ColumnIndex == e.ColumnIndex && !Equals(cell.Value, validatedValue))
                cell.Value = validatedValue;
            base.OnCellEndEdit(e);
        }
    }
}

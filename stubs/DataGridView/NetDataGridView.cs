// Stand-in for .NET's DataGridView behaviour on one point Mono 6.8 lacks: a handler of CellValidating that
// calls EndEdit (to read the value just typed) makes Mono raise CellValidating again, without end, until the
// stack overflows. Here a CellValidating raised while one is being handled is left out, so the inner EndEdit
// only commits the value, as on .NET. Compiled into each assembly whose grids do this.
namespace System.Windows.Forms
{
    public class NetDataGridView : DataGridView
    {
        private bool bInCellValidating;

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (bInCellValidating)
                return;
            bInCellValidating = true;
            try
            {
                base.OnCellValidating(e);
            }
            finally
            {
                bInCellValidating = false;
            }
        }
    }
}

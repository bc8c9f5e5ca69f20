// Stand-in for the third-party masked-text grid column (JThomas.Controls.DataGridViewMaskedTextColumn),
// which no package registry serves. Compiled into LiteML. Only what the lite programmer uses: a grid
// column whose cells are edited in a MaskedTextBox with the column's Mask ("00:00" for times).
using System;
using System.Windows.Forms;

namespace JThomas.Controls
{
    public class DataGridViewMaskedTextColumn : DataGridViewColumn
    {
        public DataGridViewMaskedTextColumn() : base(new DataGridViewMaskedTextCell())
        {
        }

        public string Mask { get; set; }

        public override object Clone()
        {
            DataGridViewMaskedTextColumn col = (DataGridViewMaskedTextColumn)base.Clone();
            col.Mask = Mask;
            return col;
        }
    }

    public class DataGridViewMaskedTextCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(MaskedTextEditingControl); }
        }

        // The grid has put in the EditType's box; Mono's text-box cell would replace it with a plain text box.
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            MaskedTextEditingControl ctl = (MaskedTextEditingControl)DataGridView.EditingControl;
            DataGridViewMaskedTextColumn col = OwningColumn as DataGridViewMaskedTextColumn;
            ctl.Mask = col != null ? col.Mask : "";
            ctl.Text = Convert.ToString(initialFormattedValue);
        }
    }

    public class MaskedTextEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = style.Font;
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                SelectAll();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}

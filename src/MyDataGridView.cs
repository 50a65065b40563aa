using System.Windows.Forms;

namespace MyDataGridView
{
    // The EEPROM window's data buffer grid
    public class DataGridViewEx : DataGridView
    {
        private bool cellValueChanging = false;

        // Mono raises CellValueChanged again for each value a handler sets, even an unchanged one,
        // where .NET raises it only for a real change: pass on the outermost change only.
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (cellValueChanging)
                return;
            cellValueChanging = true;
            try
            {
                base.OnCellValueChanged(e);
            }
            finally
            {
                cellValueChanging = false;
            }
        }
    }
}

/*
 * A DataGridView where Enter acts as the right arrow key.
 */
using System.Windows.Forms;

namespace Winform.UserControls
{
    public class Grid : DataGridView
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The mask drops the modifiers, so Shift+Enter also matches.
            Keys key = (keyData & Keys.KeyCode);

            if (key == Keys.Enter)
            {
                return ProcessRightKey(keyData);
            }

            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Catches Enter when the grid itself has focus. ProcessDialogKey catches it while a cell
        /// is being edited.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            
            if (e.KeyCode == Keys.Enter)
            {
                return ProcessRightKey(e.KeyData);
            }

           

            return base.ProcessDataGridViewKey(e);
        }
    }
}

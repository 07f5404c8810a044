// Stand-in for Microsoft.VisualBasic.Interaction.InputBox, which Debian's Mono does not ship.
// Only the call that PCNFileEditor.btnSave_Click makes: a modal prompt with a text box, OK and Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        /// <summary>
        /// Only Prompt and Title are taken; the library's InputBox also has optional
        /// DefaultResponse, XPos and YPos parameters, so calls passing them fail to compile here.
        /// </summary>
        public static string InputBox(string Prompt, string Title)
        {
            using var form = new Form
            {
                Text = Title,
                ClientSize = new Size(320, 110),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false,
                MaximizeBox = false
            };
            var label = new Label { Text = Prompt, Location = new Point(12, 12), Size = new Size(296, 20) };
            var textBox = new TextBox { Location = new Point(12, 38), Size = new Size(296, 23) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 72), Size = new Size(75, 26) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 72), Size = new Size(75, 26) };
            form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return form.ShowDialog() == DialogResult.OK ? textBox.Text : "";
        }
    }
}

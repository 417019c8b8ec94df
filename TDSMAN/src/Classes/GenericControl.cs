/*
 * Holds three Windows Forms helpers: a combo-box item that pairs shown text with a value, a modal
 * box that asks for one line of text, and a resizer. ResizeForm records every control's bounds and
 * the form's client size. On each resize it sets each recorded control to those bounds, scaled by
 * the form's change in width and height. Controls added later are left alone until
 * _get_initial_size runs again.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TDSMAN.Classes
{
    /// <summary>A combo-box entry that shows Text and carries Value.</summary>
    public class ComboBoxItem
    {
        public ComboBoxItem(string Text, string Value)
        {
            this.Text = Text;
            this.Value = Value;
        }

        public string Text { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// A combo box with no DisplayMember shows each item's ToString, so Text is what the user
        /// sees while Value stays hidden.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>What InputBox.Show returns: the text typed and the button that closed the box.</summary>
    public class InputBoxResult
    {
        public string Text { get; set; } = "";
        public DialogResult ReturnCode { get; set; } = DialogResult.Cancel;
    }

    /// <summary>A small modal box that asks for one line of text (masked for a password).</summary>
    public static class InputBox
    {
        public static InputBoxResult Show(string Prompt, string Title)
        {
            return Show(Prompt, Title, false);
        }

        public static InputBoxResult Show(string Prompt, string Title, bool HideText)
        {
            using (Form box = new Form())
            {
                Label prompt = new Label { Text = Prompt, Left = 12, Top = 12, Width = 360, Height = 48 };
                TextBox text = new TextBox { Left = 12, Top = 64, Width = 360, UseSystemPasswordChar = HideText };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 216, Top = 96, Width = 75 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 297, Top = 96, Width = 75 };
                box.Text = Title;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.MinimizeBox = false;
                box.MaximizeBox = false;
                box.ClientSize = new Size(384, 130);
                box.Controls.AddRange(new Control[] { prompt, text, ok, cancel });
                // AcceptButton makes Enter close the box with OK and CancelButton makes Esc close
                // it with Cancel. Closing from the title bar also gives Cancel.
                box.AcceptButton = ok;
                box.CancelButton = cancel;
                DialogResult result = box.ShowDialog();
                // Text holds the typed value only on OK. Cancel or closing the box yields an empty
                // string, so a caller tells a blank entry from a cancel by ReturnCode.
                return new InputBoxResult { Text = result == DialogResult.OK ? text.Text : "", ReturnCode = result };
            }
        }
    }

    /// <summary>
    /// Keeps a form's controls in proportion when the form is resized: the sizes at hand when it is
    /// made (or when _get_initial_size is called) are scaled by the form's change of client size.
    /// </summary>
    public class ResizeForm
    {
        private readonly Form form;
        private Size initialClientSize;
        private readonly Dictionary<Control, Rectangle> initialBounds = new Dictionary<Control, Rectangle>();

        public ResizeForm(Form Form)
        {
            form = Form;
            _get_initial_size();
        }

        public void _get_initial_size()
        {
            initialClientSize = form.ClientSize;
            initialBounds.Clear();
            Record(form.Controls);
        }

        /// <summary>
        /// Recurses into each control's children. Their bounds are relative to their parent, so
        /// scaling them by the same form ratios keeps them in proportion inside a parent that is
        /// scaled too.
        /// </summary>
        private void Record(Control.ControlCollection Controls)
        {
            foreach (Control control in Controls)
            {
                initialBounds[control] = control.Bounds;
                Record(control.Controls);
            }
        }

        public void _resize()
        {
            // A zero recorded width or height would make the double division give infinite ratios,
            // so nothing is scaled in that case.
            if (initialClientSize.Width <= 0 || initialClientSize.Height <= 0) return;
            double x = (double)form.ClientSize.Width / initialClientSize.Width;
            double y = (double)form.ClientSize.Height / initialClientSize.Height;
            foreach (KeyValuePair<Control, Rectangle> entry in initialBounds)
            {
                if (entry.Key.IsDisposed || entry.Key.Dock != DockStyle.None) continue;
                Rectangle bounds = entry.Value;
                // Example: a form recorded at 400x300 and now 800x450 gives x = 2 and y = 1.5. A
                // control recorded at (10, 20, 100, 30) then becomes (20, 30, 200, 45). The int
                // casts drop fractions rather than rounding.
                entry.Key.SetBounds((int)(bounds.X * x), (int)(bounds.Y * y), (int)(bounds.Width * x), (int)(bounds.Height * y));
            }
        }

        public void onResize()
        {
            _resize();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TDSMAN.Tests
{
    /// <summary>
    /// Answers the program's message boxes, which are modal and would block the test, from a timer
    /// on the test's own thread, and keeps their texts. A question is answered by Answer (Yes when
    /// none is given), any other box with OK. With CancelOtherWindows another modal window (a folder
    /// dialog) is cancelled and its title kept.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();

        public MessageBoxes(Func<string, DialogResult> Answer = null, bool CancelOtherWindows = false)
        {
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    if (box.GetType().Name != "MessageBoxForm")
                    {
                        if (!CancelOtherWindows) continue;
                        Texts.Add(box.Text);
                        box.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    string text = (string)Field(box, "msgbox_text");
                    Texts.Add(text);
                    MessageBoxButtons buttons = (MessageBoxButtons)Field(box, "msgbox_buttons");
                    bool question = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
                    box.DialogResult = !question ? DialogResult.OK : Answer != null ? Answer(text) : DialogResult.Yes;
                }
            };
            timer.Start();
        }

        /// <summary>Every text shown so far, for an assertion's message.</summary>
        public string All { get { return string.Join(" | ", Texts); } }

        static object Field(Form box, string name)
        {
            return box.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        public void Dispose() { timer.Dispose(); }
    }
}

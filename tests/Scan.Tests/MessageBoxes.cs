using System;
using System.Linq;
using System.Windows.Forms;

namespace Scan.Tests
{
    /// <summary>Answers the message boxes a job opens (as the operator would), so that a test runs through them.</summary>
    public sealed class MessageBoxes : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        public int Answered { get; private set; }
        public System.Collections.Generic.List<string> Texts { get; } = new System.Collections.Generic.List<string>();

        public MessageBoxes(DialogResult answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    Texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.DialogResult = answer;
                    Answered++;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}

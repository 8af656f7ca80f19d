/*
 * Runs the localization editor's main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace LocalizeEditor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new LocalizeEditorForm());
        }
    }
}

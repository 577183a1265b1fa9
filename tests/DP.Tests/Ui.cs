using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DP.Tests
{
    /// <summary>
    /// Drives the real Form1 as a user would: its private controls and handlers through
    /// reflection, the message loop through Application.DoEvents.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string name)
        {
            for (var type = owner.GetType(); ; type = type.BaseType)
            {
                var field = type.GetField(name, Any);
                if (field != null) return (T)field.GetValue(owner);
            }
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>Pumps messages until the condition holds; false when the time runs out.</summary>
        public static bool Pump(Func<bool> until, int ms = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!until())
            {
                if (clock.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Wait(int ms)
        {
            Pump(() => false, ms);
        }

        /// <summary>A Form1 that is shown and pumped until loaded, with psys back at its start.</summary>
        public static Form1 Open()
        {
            psys.TimeStep = psys.trsindex = psys.trsindex2 = psys.errCount = psys.TotalCount = 0;
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>
    /// Accepts every message box and file dialog that opens while it lives, and keeps the texts
    /// of the message boxes. A save dialog is answered with SaveAs, when one is given; another
    /// window shown as a dialog is closed, its texts kept.
    /// </summary>
    sealed class Boxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public string SaveAs;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Boxes()
        {
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        void Answer()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                string kind = open.GetType().FullName;
                if (kind.EndsWith("MessageBoxForm"))
                {
                    Texts.Add(Ui.Get<string>(open, "msgbox_text"));
                    open.AcceptButton.PerformClick();
                }
                else if (kind.EndsWith("DialogForm") && SaveAs != null)
                {
                    Ui.Get<ComboBox>(Ui.Get<CommonDialog>(open, "owner"), "fileNameComboBox").Text = SaveAs;
                    open.AcceptButton.PerformClick();
                }
                else if (open.Modal && !kind.EndsWith("DialogForm"))
                {
                    // A window of the program shown as a dialog: its texts are kept and it is closed.
                    Texts.Add(string.Join("\n", open.Controls.Cast<Control>().Select(c => c.Text)));
                    open.Close();
                }
            }
        }

        public bool Saw(string text)
        {
            return Texts.Exists(t => t.Contains(text));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}

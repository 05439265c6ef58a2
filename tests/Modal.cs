using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Answers the modal dialogs and message boxes that a command opens, in the order they open, so
/// that no test waits on one. Each answer gets its dialog once and must close it; a dialog opened
/// inside an answer goes to the next answer. A dialog that no answer expects, an answer that
/// throws, or a dialog still open after 10 s is closed and fails the test.
/// </summary>
static class Modal
{
    public static readonly List<string> Messages = new List<string>();

    public static void Answer(Action command, params Action<Form>[] answers)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
        HashSet<Form> answered = new HashSet<Form>();
        Exception failure = null;
        int ticks = 0;
        Messages.Clear();

        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
                if (++ticks > 200)
                {
                    failure = failure ?? new TimeoutException("A dialog was left open.");
                    open.ForEach(f => f.Close());
                }
                Form top = open.LastOrDefault(f => !answered.Contains(f));
                if (top == null)
                    return;
                answered.Add(top);
                if (queue.Count == 0)
                {
                    failure = failure ?? new InvalidOperationException("Unexpected dialog: " + top.Text);
                    top.Close();
                    return;
                }
                Action<Form> answer = queue.Dequeue();
                top.BeginInvoke((MethodInvoker)(() =>
                {
                    try { answer(top); }
                    catch (Exception ex) { failure = failure ?? ex; top.Close(); }
                }));
            };
            timer.Start();
            command();
        }

        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();
        Assert.Empty(queue);
    }

    /// <summary>
    /// Notes a message box's text in Messages and presses the button of that caption.
    /// </summary>
    public static Action<Form> Reply(string button)
    {
        return box =>
        {
            Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        };
    }

    /// <summary>
    /// Types the path as the file name of an open or save dialog and confirms it.
    /// </summary>
    public static Action<Form> File(string path)
    {
        return dialog =>
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };
    }

    public static void Type(this Form dialog, string textBox, string text)
    {
        dialog.Controls[textBox].Text = text;
    }

    public static void Tick(this Form dialog, string checkBox, bool on)
    {
        ((CheckBox)dialog.Controls[checkBox]).Checked = on;
    }

    public static bool Ticked(this Form dialog, string checkBox)
    {
        return ((CheckBox)dialog.Controls[checkBox]).Checked;
    }

    public static void Press(this Form dialog, string button)
    {
        ((Button)dialog.Controls[button]).PerformClick();
    }
}

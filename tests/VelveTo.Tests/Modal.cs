using System;
using System.Linq;
using System.Windows.Forms;

// Answers the modal dialog that a call opens, as a user would: once a form of type T is shown,
// answer runs on it. A dialog still open after the answer is closed, so a test fails instead of
// hanging, and an exception in the answer is thrown back to the test. which, when given, tells
// the dialog apart from other shown forms of type T.
static class Modal
{
    public static void Answer<T>(Action open, Action<T> answer, Func<T, bool> which = null) where T : Form
    {
        Exception failure = null;
        EventHandler idle = null;
        idle = (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
            if (form == null)
                return;
            Application.Idle -= idle;
            try { answer(form); }
            catch (Exception ex) { failure = ex; }
            if (!form.IsDisposed && form.Visible)
                form.Close();
        };
        Application.Idle += idle;
        try
        {
            open();
            if (failure != null)
                throw new Exception("answering " + typeof(T).Name, failure);
        }
        finally
        {
            Application.Idle -= idle;
        }
    }

    // A control or value that a form keeps in a private field.
    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;

namespace RadioControl.Tests
{
    /// <summary>
    /// Reaches what the program keeps to itself, as the tests need it: a field by its name, and a
    /// control's event raised through its protected On... method, as the user's click or key raises it.
    /// </summary>
    internal static class Reflected
    {
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        public static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
    }
}

using System.Reflection;

namespace EnterpriseApps.Tests
{
    /// <summary>Reads the designer fields and private members that the tests look at.</summary>
    internal static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);
    }
}

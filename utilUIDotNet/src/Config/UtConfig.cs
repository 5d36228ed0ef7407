using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace utilUIDotNet.Config
{
    /// <summary>
    /// Settings of one screen kept in the current user's registry, under the application's key
    /// and the screen's name. Get* answer 0 when the value was found and read.
    /// </summary>
    public class UtConfig : IDisposable
    {
        private RegistryKey key;

        public UtConfig(string name)
        {
            key = Registry.CurrentUser.CreateSubKey(@"Software\" + Application.CompanyName + @"\" + Application.ProductName + @"\UI\" + name);
        }

        public int GetInt(string name, ref int value)
        {
            object stored = key?.GetValue(name);
            if (!(stored is int))
                return 1;
            value = (int)stored;
            return 0;
        }

        public int ChgInt(string name, int value)
        {
            if (key == null)
                return 1;
            key.SetValue(name, value, RegistryValueKind.DWord);
            return 0;
        }

        public int GetBool(string name, ref bool value)
        {
            int stored = 0;
            if (GetInt(name, ref stored) != 0)
                return 1;
            value = stored != 0;
            return 0;
        }

        public int ChgBool(string name, bool value)
        {
            return ChgInt(name, value ? 1 : 0);
        }

        public void Dispose()
        {
            key?.Dispose();
            key = null;
        }
    }
}

/*
 * Turns a Windows Forms Keys value into the label shown for it, and decides whether that key is a
 * "single key", each with one switch on the exact enum value. The two static methods share no
 * state and can be called in any order. Both switches list the same named keys; IsSingleKey also
 * adds F1 to F24, which ToVirtualKey leaves to its default branch. Each switch matches the whole
 * value, so a key combined with modifier flags such as Keys.Control matches no named case and
 * takes the default branch.
 */
using System;
using System.Windows.Forms;

namespace cadUIDotNet.Dialogs.Customize
{
    /// <summary>
    /// Holds only static members and no fields, so no instance is needed and calls from any thread
    /// see the same fixed tables.
    /// </summary>
    public class KeyConverter
    {
        /// <summary>
        /// Returns a readable label for one key: fixed text for the keys listed below, otherwise
        /// the enum's own name. The label is for display only and is not parsed back into a Keys
        /// value anywhere in this class.
        /// </summary>
        public static String ToVirtualKey(Keys key)
        {
            String sKey = "";
            // The switch compares the full Keys value, modifier bits included, so a case only
            // matches a bare key with no Shift, Control or Alt flag set.
            switch (key)
            {
                // Numeric keypad operator keys get a "Num" prefix so they read differently from
                // the matching keys on the main keyboard.
                case Keys.Add:
                    sKey = "Num +";
                    break;
                case Keys.Back:
                    sKey = "Backspace";
                    break;
                // D0 to D9 are the digit keys on the main keyboard row. They get the bare digit,
                // while NumPad0 to NumPad9 below get "Num 0" to "Num 9", so the two sets of digits
                // stay apart in the text.
                case Keys.D0:
                    sKey = "0";
                    break;
                case Keys.D1:
                    sKey = "1";
                    break;
                case Keys.D2:
                    sKey = "2";
                    break;
                case Keys.D3:
                    sKey = "3";
                    break;
                case Keys.D4:
                    sKey = "4";
                    break;
                case Keys.D5:
                    sKey = "5";
                    break;
                case Keys.D6:
                    sKey = "6";
                    break;
                case Keys.D7:
                    sKey = "7";
                    break;
                case Keys.D8:
                    sKey = "8";
                    break;
                case Keys.D9:
                    sKey = "9";
                    break;
                case Keys.Decimal:
                    sKey = "Num .";
                    break;
                case Keys.Delete:
                    sKey = "Del";
                    break;
                case Keys.Divide:
                    sKey = "Num /";
                    break;
                case Keys.Down:
                    sKey = "Down Arrow";
                    break;
                case Keys.Escape:
                    sKey = "Esc";
                    break;
                case Keys.Insert:
                    sKey = "Ins";
                    break;
                case Keys.Left:
                    sKey = "Left Arrow";
                    break;
                case Keys.Multiply:
                    sKey = "Num *";
                    break;
                case Keys.NumPad0:
                    sKey = "Num 0";
                    break;
                case Keys.NumPad1:
                    sKey = "Num 1";
                    break;
                case Keys.NumPad2:
                    sKey = "Num 2";
                    break;
                case Keys.NumPad3:
                    sKey = "Num 3";
                    break;
                case Keys.NumPad4:
                    sKey = "Num 4";
                    break;
                case Keys.NumPad5:
                    sKey = "Num 5";
                    break;
                case Keys.NumPad6:
                    sKey = "Num 6";
                    break;
                case Keys.NumPad7:
                    sKey = "Num 7";
                    break;
                case Keys.NumPad8:
                    sKey = "Num 8";
                    break;
                case Keys.NumPad9:
                    sKey = "Num 9";
                    break;
                // Keys.Next and Keys.Prior share their values with Keys.PageDown and Keys.PageUp.
                // A second case for those names would be a duplicate case label and would not
                // compile, so these two cases also cover Page Down and Page Up.
                case Keys.Next:
                    sKey = "Page Down";
                    break;
                case Keys.Prior:
                    sKey = "Page Up";
                    break;
                case Keys.Right:
                    sKey = "Right Arrow";
                    break;
                case Keys.Space:
                    sKey = "Spacebar";
                    break;
                case Keys.Subtract:
                    sKey = "Num -";
                    break;
                case Keys.Up:
                    sKey = "Up Arrow";
                    break;
                // The Oem cases give layout-dependent punctuation keys either the symbol itself or
                // a spelled-out word such as "Backslash" or "Pipe".
                case Keys.OemBackslash:
                    sKey = "Backslash";
                    break;
                case Keys.OemCloseBrackets:
                    sKey = "]";
                    break;
                case Keys.Oemcomma:
                    sKey = ",";
                    break;
                case Keys.OemMinus:
                    sKey = "Num -";
                    break;
                case Keys.OemOpenBrackets:
                    sKey = "[";
                    break;
                case Keys.OemPeriod:
                    sKey = ".";
                    break;
                case Keys.OemPipe:
                    sKey = "Pipe";
                    break;
                case Keys.Oemplus:
                    sKey = "Num +";
                    break;
                case Keys.OemQuestion:
                    sKey = "Question";
                    break;
                case Keys.OemQuotes:
                    sKey = "Quotes";
                    break;
                case Keys.OemSemicolon:
                    sKey = "Semicolon";
                    break;
                case Keys.Oemtilde:
                    sKey = "Tilde";
                    break;
                // Any key not named above falls back to Enum.ToString. Keys.A gives "A" and
                // Keys.F5 gives "F5". Keys has the Flags attribute, so a combination such as
                // Keys.A | Keys.Control lists both names separated by a comma rather than a single
                // key name.
                default:
                    sKey = key.ToString();
                    break;
            }
            // Every branch of the switch assigns sKey, so the initial value is always replaced
            // before it is returned.
            return sKey;
        }

        /// <summary>
        /// Reports whether a key is in the fixed set marked true here. That set is the numeric
        /// keypad keys and operators, Delete, Insert, Escape, the four arrows, Page Up and Page
        /// Down, F1 to F24, and the comma, minus, period and plus Oem keys. Every other value
        /// returns false.
        /// </summary>
        public static bool IsSingleKey(Keys key)
        {
            bool b = false;
            // As in ToVirtualKey, the match is on the exact value, so Keys.F1 returns true but
            // Keys.F1 | Keys.Control matches no named case and returns false through the default
            // branch.
            switch (key)
            {
                // 加法运算键
                case Keys.Add:
                    // Add, Subtract, Multiply, Divide and Decimal are the keypad operator keys,
                    // and all of them return true.
                    b = true;
                    break;
                // 退格键
                case Keys.Back:
                    // This case and the other explicit false cases return the same result as the
                    // default branch. Removing one changes nothing; moving one to true changes the
                    // answer for that key only.
                    b = false;
                    break;
                // 主键盘 0
                case Keys.D0:
                    // Main keyboard digits return false while the keypad digits further down
                    // return true, so Keys.D5 gives false and Keys.NumPad5 gives true.
                    b = false;
                    break;
                // 主键盘 1
                case Keys.D1:
                    b = false;
                    break;
                // 主键盘 2
                case Keys.D2:
                    b = false;
                    break;
                // 主键盘 3
                case Keys.D3:
                    b = false;
                    break;
                // 主键盘 4
                case Keys.D4:
                    b = false;
                    break;
                // 主键盘 5
                case Keys.D5:
                    b = false;
                    break;
                // 主键盘 6
                case Keys.D6:
                    b = false;
                    break;
                // 主键盘 7
                case Keys.D7:
                    b = false;
                    break;
                // 主键盘 8
                case Keys.D8:
                    b = false;
                    break;
                // 主键盘 9
                case Keys.D9:
                    b = false;
                    break;
                // 小数点键
                case Keys.Decimal:
                    b = true;
                    break;
                // Del 键
                case Keys.Delete:
                    b = true;
                    break;
                // 除法运算键
                case Keys.Divide:
                    b = true;
                    break;
                // 向下键
                case Keys.Down:
                    b = true;
                    break;
                // Esc 键
                case Keys.Escape:
                    b = true;
                    break;
                // Ins 键
                case Keys.Insert:
                    b = true;
                    break;
                // 向左键
                case Keys.Left:
                    b = true;
                    break;
                // 乘法运算键
                case Keys.Multiply:
                    b = true;
                    break;
                // 小键盘 0
                case Keys.NumPad0:
                    b = true;
                    break;
                // 小键盘 1
                case Keys.NumPad1:
                    b = true;
                    break;
                // 小键盘 2
                case Keys.NumPad2:
                    b = true;
                    break;
                // 小键盘 3
                case Keys.NumPad3:
                    b = true;
                    break;
                // 小键盘 4
                case Keys.NumPad4:
                    b = true;
                    break;
                // 小键盘 5
                case Keys.NumPad5:
                    b = true;
                    break;
                // 小键盘 6
                case Keys.NumPad6:
                    b = true;
                    break;
                // 小键盘 7
                case Keys.NumPad7:
                    b = true;
                    break;
                // 小键盘 8
                case Keys.NumPad8:
                    b = true;
                    break;
                // 小键盘 9
                case Keys.NumPad9:
                    b = true;
                    break;
                // Page Down 键
                case Keys.Next:
                    b = true;
                    break;
                // Page Up 键
                case Keys.Prior:
                    b = true;
                    break;
                // 向右键
                case Keys.Right:
                    b = true;
                    break;
                // 空格键
                case Keys.Space:
                    // Space is named in ToVirtualKey but returns false here, like Backspace.
                    b = false;
                    break;
                // 减法运算键
                case Keys.Subtract:
                    b = true;
                    break;
                // 向上键
                case Keys.Up:
                    b = true;
                    break;
                // \ 键
                case Keys.OemBackslash:
                    b = false;
                    break;
                // ] 键
                case Keys.OemCloseBrackets:
                    b = false;
                    break;
                // ， 键
                case Keys.Oemcomma:
                    // Among the Oem punctuation keys, only comma, minus, period and plus return
                    // true. Brackets, backslash, pipe, question, quotes, semicolon and tilde
                    // return false.
                    b = true;
                    break;
                case Keys.OemMinus:
                    b = true;
                    break;
                // [ 键
                case Keys.OemOpenBrackets:
                    b = false;
                    break;
                case Keys.OemPeriod:
                    b = true;
                    break;
                // | 键
                case Keys.OemPipe:
                    b = false;
                    break;
                case Keys.Oemplus:
                    b = true;
                    break;
                // / 键
                case Keys.OemQuestion:
                    b = false;
                    break;
                // ” 键
                case Keys.OemQuotes:
                    b = false;
                    break;
                // ； 键
                case Keys.OemSemicolon:
                    b = false;
                    break;
                // 波浪号键
                case Keys.Oemtilde:
                    b = false;
                    break;


                // F1 键
                case Keys.F1:
                // F2 键
                case Keys.F2:
                // F3 键
                case Keys.F3:
                // F4 键
                case Keys.F4:
                // F5 键
                case Keys.F5:
                // F6 键
                case Keys.F6:
                // F7 键
                case Keys.F7:
                // F8 键
                case Keys.F8:
                // F9 键
                case Keys.F9:
                // F10 键
                case Keys.F10:
                // F11 键
                case Keys.F11:
                // F12 键
                case Keys.F12:
                // F13 键
                case Keys.F13:
                // F14 键
                case Keys.F14:
                // F15 键
                case Keys.F15:
                // F16 键
                case Keys.F16:
                // F17 键
                case Keys.F17:
                // F18 键
                case Keys.F18:
                // F19 键
                case Keys.F19:
                // F20 键
                case Keys.F20:
                // F21 键
                case Keys.F21:
                // F22 键
                case Keys.F22:
                // F23 键
                case Keys.F23:
                // F24 键
                case Keys.F24:
                    // All twenty-four function key labels above have no body of their own and fall
                    // through to this single assignment, so F1 to F24 all return true. C# allows
                    // this stacking only because those labels have no statements between them.
                    b = true;
                    break;

                // Letters, Enter, Tab, Home, End, any bare modifier and any combination carrying
                // modifier flags end here and return false. For example, Keys.A gives false.
                default:
                    b = false;
                    break;
            }
            // The result depends only on the key passed in, so repeated calls with the same value
            // always agree.
            return b;
        }
    }
}

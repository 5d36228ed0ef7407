/*
 * Numeric command identifiers for the storey manager context menus. Whole-element commands count
 * up from 1000 and per-item commands from 1100. The two ranges stay apart as long as offsets
 * remain below 100.
 */
using System.Windows.Forms;

namespace cadUIDotNet.Manager
{
    /// <summary>
    /// Offsets 1 to 6 give 1001 to 1006 for the toolstrip commands, and DisplayMenu is 1020.
    /// </summary>
    public class MgrStoreyContextMenuCommand
    {
        // コマンド種別核
        private const ushort ConstCommandBaseValue = 1000;

        // ツールストリップメニュー用
        public const ushort Visible = ConstCommandBaseValue + 1;
        public const ushort Invisible = ConstCommandBaseValue + 2;
        public const ushort Invert = ConstCommandBaseValue + 3;
        public const ushort SaveAll = ConstCommandBaseValue + 4;
        public const ushort LoadAll = ConstCommandBaseValue + 5;
        public const ushort ReloadAll = ConstCommandBaseValue + 6;

        // 表示メニュー用
        public const ushort DisplayMenu = ConstCommandBaseValue + 20;

        /// <summary>
        /// Each following entry adds 1, giving TreeView 1021, ShowText 1022, ChangeCol 1023 and
        /// HideGrid 1024.
        /// </summary>
        public const ushort TreeView = ConstCommandBaseValue + 21;
        public const ushort ShowText = TreeView + 1;
        public const ushort ChangeCol = ShowText + 1;
        public const ushort HideGrid = ChangeCol + 1;
    }

    /// <summary>
    /// Offsets 1 to 11 give per-item commands 1101 (Name) through 1111 (Unload).
    /// </summary>
    public class MgrStoreyContextMenuItemCommand
    {
        // コマンド種別核
        private const ushort ConstCommandBaseValue = 1100;

        // ツールストリップメニュー用
        public const ushort Name = ConstCommandBaseValue + 1;
        public const ushort Visible = ConstCommandBaseValue + 2;
        public const ushort Invisible = ConstCommandBaseValue + 3;
        public const ushort VisibleOnly = ConstCommandBaseValue + 4;
        public const ushort VisibleBlding = ConstCommandBaseValue + 5;
        public const ushort Lock = ConstCommandBaseValue + 6;
        public const ushort Unlock = ConstCommandBaseValue + 7;
        public const ushort Save = ConstCommandBaseValue + 8;
        public const ushort Load = ConstCommandBaseValue + 9;
        public const ushort Reload = ConstCommandBaseValue + 10;
        public const ushort Unload = ConstCommandBaseValue + 11;
    }
}

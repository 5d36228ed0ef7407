namespace BcfManagerResources
{
    /// <summary>Strongly typed access to the images of BcfManagerResources.Resources.resx (blank placeholders, see README).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BcfManagerResources.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon Icon => (System.Drawing.Icon)ResourceManager.GetObject("Icon");

        internal static System.Drawing.Bitmap Image_CommentTileEmpty => (System.Drawing.Bitmap)ResourceManager.GetObject("Image_CommentTileEmpty");

        internal static System.Drawing.Bitmap Image_IssueTileEmpty => (System.Drawing.Bitmap)ResourceManager.GetObject("Image_IssueTileEmpty");

        internal static System.Drawing.Bitmap JaltaTra_logo => (System.Drawing.Bitmap)ResourceManager.GetObject("JaltaTra_logo");

        internal static System.Drawing.Bitmap IDS_ModelSelection_Button_20 => (System.Drawing.Bitmap)ResourceManager.GetObject("IDS_ModelSelection_Button_20");

        internal static System.Drawing.Bitmap IDS_ModelSelection_Button_Gray_20 => (System.Drawing.Bitmap)ResourceManager.GetObject("IDS_ModelSelection_Button_Gray_20");

        internal static System.Drawing.Bitmap Icon_CloudOnline_24 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_CloudOnline_24");

        internal static System.Drawing.Bitmap Icon_CloudOffline_24 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_CloudOffline_24");

        internal static System.Drawing.Bitmap Icon_Remove_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Remove_16");

        internal static System.Drawing.Bitmap Icon_Add_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Add_16");

        internal static System.Drawing.Bitmap Icon_Edit_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Edit_16");

        internal static System.Drawing.Bitmap Icon_InfoViewpoint_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_InfoViewpoint_16");

        internal static System.Drawing.Bitmap Icon_Import_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Import_16");

        internal static System.Drawing.Bitmap Icon_ZoomTo_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_ZoomTo_16");

        internal static System.Drawing.Bitmap Icon_OverrideIssueVP_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_OverrideIssueVP_16");

        internal static System.Drawing.Bitmap Icon_Camera_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Camera_16");

        internal static System.Drawing.Bitmap Icon_LargeImage_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_LargeImage_16");

        internal static System.Drawing.Bitmap Icon_Delete_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Delete_16");

        internal static System.Drawing.Bitmap Icon_Boundingbox_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Boundingbox_16");

        internal static System.Drawing.Bitmap Icon_Error_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Error_16");

        internal static System.Drawing.Bitmap Icon_Check_Sign => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Check_Sign");

        internal static System.Drawing.Bitmap Icon_Minus_Sign => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Minus_Sign");

        internal static System.Drawing.Bitmap Icon_Filter_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Filter_16");

        internal static System.Drawing.Bitmap Icon_OpenImage_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_OpenImage_16");

        internal static System.Drawing.Bitmap Icon_Paste_16 => (System.Drawing.Bitmap)ResourceManager.GetObject("Icon_Paste_16");
    }
}

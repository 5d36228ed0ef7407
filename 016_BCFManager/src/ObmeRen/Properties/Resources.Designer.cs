namespace ObmeRen.Properties
{
    /// <summary>Strongly typed access to the images of ObmeRen.Properties.Resources.resx (blank placeholders, see README).</summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ObmeRen.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap camerabase64 => (System.Drawing.Bitmap)ResourceManager.GetObject("camerabase64");

        internal static System.Drawing.Bitmap copybase64 => (System.Drawing.Bitmap)ResourceManager.GetObject("copybase64");

        internal static System.Drawing.Bitmap thumbbase64 => (System.Drawing.Bitmap)ResourceManager.GetObject("thumbbase64");

        internal static System.Drawing.Bitmap editbase64 => (System.Drawing.Bitmap)ResourceManager.GetObject("editbase64");

        internal static System.Drawing.Bitmap deletebase64 => (System.Drawing.Bitmap)ResourceManager.GetObject("deletebase64");
    }
}

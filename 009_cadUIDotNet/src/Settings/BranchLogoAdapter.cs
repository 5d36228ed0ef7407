/*
 * Chooses the welcome logo bitmap for a Branche: GetLogo dispatches on the object's runtime
 * subtype, and each helper picks a dark-mode or normal resource name and loads it from the shared
 * ResourceImageList at a DPI-scaled size.
 */
using System;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Util;
using CutilDotNet.Types;
using CutilDotNet.Translation;
using CutilDotNet.Helper;
using System.Drawing;

namespace cadUIDotNet.Settings
{
    internal class BranchLogoAdapter
    {
        public Branche Branche { get; }

        public BranchLogoAdapter(Branche branche)
        {
            Branche = branche;
        }

        public Bitmap GetLogo(string language)
        {
            // Matching is on the runtime type, so the first listed case the object fits wins; any
            // other subtype throws an ArgumentException naming its type.
            switch (Branche)
            {
                case AR _:
                    return GetLogoAR(language);
                case ME _:
                    return GetLogoME(language);
                case B2C _:
                    return GetLogoB2C(language);
                case GEO _:
                    return GetLogoGeo(language);
                case VIEWER _:
                    return GetLogoViewer(language);
                default:
                    throw new ArgumentException("Invalid Branche type " + Branche.GetType().ToString(), nameof(Branche));
            }
        }

        private static Bitmap GetLogoAR(string language)
        {
            string res = utilUI.Colors.IsDarkMode() ? "_*welcome_architecture_$HR_" : "welcome_architecture_";
            return utilUI.ResourceImageList.GetBitmap(res, LogoSize);
        }

        private static Bitmap GetLogoME(string language)
        {
            string res = utilUI.Colors.IsDarkMode() ? "_*welcome_mechanics_$HR_" : "welcome_mechanics_";
            return utilUI.ResourceImageList.GetBitmap(res, LogoSize);
        }

        private static Bitmap GetLogoB2C(string language)
        {
            string res = utilUI.Colors.IsDarkMode() ? "_*welcome_bim2cost_$HR_" : "welcome_bim2cost_";
            return utilUI.ResourceImageList.GetBitmap(res, LogoSize);
        }
        /// <summary>
        /// An instance method because the choice also depends on Branche.Module: "free" and "style"
        /// each have their own resource, and any other module, including null, uses the third.
        /// </summary>
        private Bitmap GetLogoViewer(string language)
        {
            string res;
            if (Branche.Module=="free")
            {
                res = utilUI.Colors.IsDarkMode() ? "_*welcome_viewer_$HR_" : "welcome_viewer_";
            }
            else if(Branche.Module=="style")
            {
                res = utilUI.Colors.IsDarkMode()? "_*welcome_styler_$HR_" : "welcome_styler_";
            }
            else
            {
                res = utilUI.Colors.IsDarkMode()? "_*welcome_viewer_pro_$HR_" : "welcome_viewer_pro_";
            }
            return utilUI.ResourceImageList.GetBitmap(res, LogoSize);
        }

        private static Bitmap GetLogoGeo(string language)
        {
            // Uses its own size, 910 by 160 before scaling, instead of the shared LogoSize.
            Size logoSize = new Size(utilUI.DpiScale.ScaledValue(910), utilUI.DpiScale.ScaledValue(160));
            string imageFile = utilUI.Colors.IsDarkMode() ? "_*welcome_geopac_$HR_" : "welcome_geopac_";
            return utilUI.ResourceImageList.GetBitmap(imageFile, logoSize);
        }

        /// <summary>
        /// Shared by the other logos: 1404 by 206, scaled once when the static initializer runs
        /// rather than on each call.
        /// </summary>
        private static Size LogoSize { get; set; } = new Size(
            utilUI.DpiScale.ScaledValue(1404), utilUI.DpiScale.ScaledValue(206));

    }
}

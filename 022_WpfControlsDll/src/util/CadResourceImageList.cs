/*
 * Maps icon names to indexes in the shared resource image list and returns the matching bitmaps.
 * The static constructor fills one map, once per process, and every instance shares it. It
 * registers two expander glyphs at the DPI-scaled tiny button size and the tool icons at the
 * DPI-scaled tool button size. The indexer resolves a name through the map and fetches the bitmap
 * at that index from the list.
 */
using System.Collections.Generic;
using System.Drawing;
using utilUIDotNet;
using utilUIDotNet.Util;

namespace WpfControlsDll.util
{
    public class CadResourceImageList
    {
        /// <summary>
        /// The key is the registered name, and the value is the index the image list returned when
        /// the image was added.
        /// </summary>
        private static Dictionary<string, int> map;

        static CadResourceImageList()
        {
            map = new Dictionary<string, int>();

            System.Drawing.Size SmallSize = utilUI.DpiScale.ScaledSize(utilUI.TinyButtonSize);

            AddExpander("expanded_", true, SmallSize.Width, SmallSize.Height);
            AddExpander("collapsed_", false, SmallSize.Width, SmallSize.Height);

            System.Drawing.Size MediumSize = utilUI.DpiScale.ScaledSize(utilUI.ToolButtonSize);
            AddResource("ass_block_insert_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_block_edit_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_del_", MediumSize.Width, MediumSize.Height);
            AddResource("mgr_folder_", MediumSize.Width, MediumSize.Height);
            AddResource("store_16_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_block_add_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_ext_params_", MediumSize.Width, MediumSize.Height);
            AddResource("open_ext_ref_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_update_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_reintegrate_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_block_define_", MediumSize.Width, MediumSize.Height);
            // This name is already registered above, so the ContainsKey check in AddResource skips
            // this call and the first index stays.
            AddResource("ass_ext_params_", MediumSize.Width, MediumSize.Height);
            AddResource("warning_", MediumSize.Width, MediumSize.Height);
            AddResource("critical_", MediumSize.Width, MediumSize.Height);
            AddResource("information_", MediumSize.Width, MediumSize.Height);
            AddResource("ass_auto_update_block_", MediumSize.Width, MediumSize.Height);
        }


        static void AddExpander(string name, bool expanded, int width, int height)
        {
            if (!map.ContainsKey(name))
                map.Add(name, ImageList.AddExpander(expanded, width, height, utilUI.Colors.TransparencyImage));

        }

        static void AddResource(string name, int width, int height)
        {
            // The name serves both as the map key and as the resource name passed to the image
            // list.
            if (!map.ContainsKey(name))
                map.Add(name, ImageList.AddResource(name, width, height, utilUI.Colors.TransparencyImage, false));
        }

        public Bitmap this[string id]
        {
            get
            {
                int index;
                // An unknown name returns null rather than throwing, so callers must handle a
                // missing image.
                if (map.TryGetValue(id, out index))
                {
                    return ImageList[index];

                }
                else
                    return null;
            }
        }

        static ResourceImageList ImageList { get { return utilUI.ResourceImageList; } }


    }
}

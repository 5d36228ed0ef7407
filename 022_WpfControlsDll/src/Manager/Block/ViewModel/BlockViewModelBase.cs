/*
 * Shared base for block view models, each keyed by an IntPtr: it carries a reference Status and a
 * preview image, and both raise PropertyChanged when they change. PreviewImage returns a static
 * placeholder bitmap when no image is set or UsePreviewPlaceHolder is on. Setting a new image
 * disposes the one it replaces, unless that is the placeholder. CopyTo carries the placeholder
 * flag over to another block view model.
 */
using System;
using System.Collections.Generic;

using WpfControlsDll.ViewModel;
using WpfControlsDll.Command;
using System.Drawing;
using static utilUIDotNet.utilUI;
using WpfControlsDll.util;

namespace WpfControlsDll.Manager.Block.ViewModel
{
    public abstract class BlockViewModelBase : DataViewModel<IntPtr>
    {
        public enum ReferenceStatus
        {
            Undefined,
            UpToDate,
            NotUpToDate,
            NotLoaded,
            NotFound
        }
        private     ReferenceStatus         status;
        public      ReferenceStatus         Status
        {
            get
            {
                return status;
            }

            set
            {
                if (status != value)
                {
                    status = value;
                    OnPropertyChanged("Status");
                }
            }
        }


        private     System.Drawing.Image            previewImage;
        /// <summary>
        /// One bitmap shared by every instance; the PreviewImage setter never disposes it.
        /// </summary>
        private     static Bitmap                         placeHolder = ResourceImageList.GetBitmap("eliteCadText_", 0, 0, Color.Empty);
        public bool UsePreviewPlaceHolder {get ;set; }
        public System.Drawing.Image PreviewImage
        {
            get
            {
                if ((previewImage == null) || UsePreviewPlaceHolder)
                    return placeHolder;

                return previewImage;
            }

            set
            {
                // Replacing an image disposes the previous one, so the view model owns any image
                // assigned to it, and an image must not be used elsewhere once it has been
                // replaced.
                if (previewImage != value)
                {
                    if (previewImage != null)
                        if (previewImage != placeHolder)
                            previewImage.Dispose(); 
                    previewImage = value;

                    OnPropertyChanged ("PreviewImage");
                }
            }
        }


        public BlockViewModelBase(string displayName,
            ICommandProvider commandProvider)
            : base(displayName, commandProvider)
        {
            previewImage = null;
        }

        ~BlockViewModelBase()
        {
            // Clearing PreviewImage through the setter disposes the held image when the object is
            // finalized.
            PreviewImage = null;
        }

        protected override void CopyTo(ViewModelBase dest)
        {
            base.CopyTo(dest);
            BlockViewModelBase dbm = dest as BlockViewModelBase;
            if (dbm != null)
            {
                dbm.UsePreviewPlaceHolder = UsePreviewPlaceHolder;
            }
        }
    }
}

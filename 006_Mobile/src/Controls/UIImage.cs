/*
 * An Image bound to a UIPhoto. When the bound photo changes, the old photo is marked invisible and
 * removed from the app thumbnail thread's priority queue, and the new one is marked visible and
 * added to it.
 */
using Mobile.Models;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Mobile.Controls
{
    class UIImage : Image
    {
        public UIImage()
        {
        }
        private static FileImageSource selectedImage = "icon_checkbox_selected.xml";
        private static FileImageSource unselectedImage = "icon_checkbox_unselected.xml";

        /// <summary>
        /// The binding is two-way by default, and every change runs UserPhotoValueChanged.
        /// </summary>
        public static BindableProperty UserPhotoProperty =
        BindableProperty.Create(nameof(UserPhoto), typeof(UIPhoto), typeof(UIImage), null, BindingMode.TwoWay, propertyChanged: UserPhotoValueChanged, propertyChanging: null);

        UIPhoto _prevuserphoto = null;
        public UIPhoto UserPhoto
        {
            get
            {
                if (GetValue(UserPhotoProperty) == null)
                {
                    return null;
                }
                else return (UIPhoto)GetValue(UserPhotoProperty);
            }
            set
            {
                // The previous value is read before SetValue replaces it.
                _prevuserphoto = (UIPhoto)GetValue(UserPhotoProperty);
                SetValue(UserPhotoProperty, value);
                HandleBindingChange(value);
            }
        }

        private void HandleBindingChange(UIPhoto newPhoto)
        {  

        }
        /// <summary>
        /// Runs for both setter and binding changes. A null old value skips the removal and a null
        /// new value skips the enqueue, so a first assignment only queues the photo and clearing
        /// only dequeues it.
        /// </summary>
        static void UserPhotoValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != null)
            {
                var uiPhoto = (UIPhoto)oldValue;
                uiPhoto.isVisible = false;
                App.ThumbnailRenderThread.RemoveFromPriorityQueue(uiPhoto.Photo);
            }
            if (newValue != null)
            {
                var uiPhoto = (UIPhoto)newValue;
                uiPhoto.isVisible = true;
                App.ThumbnailRenderThread.AddToPriorityQueue(uiPhoto.Photo);
            }
        }
    }

}

/*
 * Holds the settings for a list of enum-valued check boxes: the items, the items to ignore, the
 * editable items, a resource manager, a type and a 16-bit mask. Each setter stores its value and
 * raises a property-change notification, so bound views refresh. The setters do not compare old
 * and new values, so assigning the same value still notifies.
 */
using System;
using System.Resources;
using ZaltaTor.Models;

namespace ZaltaTor.ViewModels
{
    public class ExtendedCheckBoxListViewModel : OnPropertyChangeBase
    {
        private Enum[] _itemsList;
        private Enum[] _itemsToIgnore;
        private Enum[] _editableItemsMask;
        private ResourceManager _resManager;
        private Type _type;
        /// <summary>
        /// Unsigned 16-bit, so it holds values from 0 to 65535.
        /// </summary>
        private ushort _mask;

        public Enum[] ItemsList
        {
            get => _itemsList;
            set
            {
                // The array reference is stored as given, so later edits to its elements raise no
                // notification.
                _itemsList = value;
                OnPropertyChanged(nameof(ItemsList));
            }
        }
        
        public ResourceManager ResManager {
            get => _resManager;
            set {
                _resManager = value;
                OnPropertyChanged(nameof(ResManager));
            } 
        }

        public Enum[] ItemsToIgnore
        {
            get => _itemsToIgnore;
            set
            {
                _itemsToIgnore = value;
                OnPropertyChanged(nameof(ItemsToIgnore));
            }
        }

        public Enum[] EditableItemsMask
        {
            get => _editableItemsMask;
            set
            {
                _editableItemsMask = value;
                OnPropertyChanged(nameof(EditableItemsMask));
            }
        }

        public Type Type
        {
            get => _type;
            set
            {
                _type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        public ushort Mask
        {
            get { return _mask; }
            set
            {
                // Notifies on every assignment, even an unchanged value.
                _mask = value;
                OnPropertyChanged(nameof(Mask));
            }
        }
    }
}

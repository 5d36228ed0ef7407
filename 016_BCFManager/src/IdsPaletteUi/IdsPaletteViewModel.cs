/*
 * Exposes the palette's state to WPF data binding. A few properties read and write straight
 * through to the IDSPaletteModel passed in. The rest keep their value in a private field and raise
 * PropertyChanged through the base class when set. The pass-through properties raise nothing here,
 * so their bindings refresh only when the model reports a change through the callback the base
 * class binds. Most field-backed setters skip the notification when the value is unchanged, but
 * the selected index, both image sources and IsFilteredByModelSelection notify on every
 * assignment.
 */
using BCFMCore;

using ObservableBase;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Runtime.CompilerServices;

namespace IdsPaletteUi
{
    internal class IdsPaletteViewModel : ModelPropertyNotifier
    {
        public IdsPaletteViewModel(IDSPaletteModel model) : base(model)
        {
            // The model is kept here as well as in the base class because the base stores it only
            // as a BindableModel, while the members below need the IDSPaletteModel methods.
            _model = model;
        }

        private readonly IDSPaletteModel _model;
        private ImageSource _cloudImageSource;
        private ImageSource _modelSelectionImageSource;
        private bool _isModelSelectionButtonEnabled;
        private IEnumerable<string> _filterByIFCClasses;
        private IDSModelIndex _selectedIDSModelIndex;
        private bool _isSearchTextEnabled;
        private string _filterBySearchText;
        private string _filterResultInfoText;
        private IReadOnlyList<IDSSpecificationSet> _IDSSpecificationSets;
        private bool _modelSearchToggleEnabled;
        private bool _isFilteredByModelSelection;

        public string GeneratedHTML
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The HTML is fetched from the model on every read, and no copy is cached in the
                // view model.
                return _model.GeneratedHTML();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter only forwards the value to the model and raises no PropertyChanged
                // itself. A binding sees the new value only if the model reports the change back
                // under this property's name.
                _model.SetGeneratedHTML(value);
            }
        }

        public bool IsConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This property is read-only and has no backing field, so each read asks the model
                // again.
                return _model.IsConnected();
            }
        }

        public IDSModelIndex SelectedIDSModelIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _selectedIDSModelIndex;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _selectedIDSModelIndex = value;
                // No equality check is made, so assigning the same index again still raises
                // PropertyChanged.
                OnPropertyChanged(nameof(SelectedIDSModelIndex));
            }
        }

        public ImageSource CloudIconSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cloudImageSource;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cloudImageSource = value;
                OnPropertyChanged(nameof(CloudIconSource));
            }
        }

        public ImageSource ModelSelectionImageSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _modelSelectionImageSource;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _modelSelectionImageSource = value;
                OnPropertyChanged(nameof(ModelSelectionImageSource));
            }
        }

        public Visibility IsHostedByRevit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The getter always returns Collapsed, so any element bound to it stays hidden and
                // takes no layout space.
                return Visibility.Collapsed;
            }
        }

        public IReadOnlyList<IDSSpecificationSet> IDSSpecificationSets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _IDSSpecificationSets;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The != test compares list references. A new list with the same contents still
                // notifies, while changing the current list in place and assigning it again does
                // not.
                if (_IDSSpecificationSets != value)
                {
                    _IDSSpecificationSets = value;
                    OnPropertyChanged(nameof(IDSSpecificationSets));
                }
            }
        }

        public long SelectedIDSSpecificationSetId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _model.SelectedIDSSpecificationSetId();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // As with GeneratedHTML, the id lives only in the model, and this setter raises no
                // notification of its own.
                _model.SetSelectedIDSSpecificationSetId(value);
            }
        }

        public bool ModelSearchToggleEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _modelSearchToggleEnabled;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_modelSearchToggleEnabled != value)
                {
                    _modelSearchToggleEnabled = value;
                    OnPropertyChanged(nameof(ModelSearchToggleEnabled));
                }
            }
        }

        public bool HasSelectionInModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The value is stored in _isModelSelectionButtonEnabled, and change notification
                // uses this property's name.
                return _isModelSelectionButtonEnabled;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isModelSelectionButtonEnabled != value)
                {
                    _isModelSelectionButtonEnabled = value;
                    OnPropertyChanged(nameof(HasSelectionInModel));
                }
            }
        }

        public bool IsSearchByTextEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isSearchTextEnabled;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isSearchTextEnabled != value)
                {
                    _isSearchTextEnabled = value;
                    OnPropertyChanged(nameof(IsSearchByTextEnabled));
                }
            }
        }

        public bool IsFilteredByModelSelection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isFilteredByModelSelection;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isFilteredByModelSelection = value;
                OnPropertyChanged(nameof(IsFilteredByModelSelection));
            }
        }

        public IEnumerable<string> FilterByIFCClasses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _filterByIFCClasses;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null value is stored as an empty array, so the getter returns an empty
                // sequence rather than null after any assignment.
                IEnumerable<string> enumerable = value ?? Array.Empty<string>();
                // Both sequences are sorted before comparing, so order does not count but
                // duplicates do. For example, {"IfcWall","IfcDoor"} replacing
                // {"IfcDoor","IfcWall"} raises nothing, while {"IfcWall","IfcWall"} replacing
                // {"IfcWall"} notifies.
                if (!_filterByIFCClasses.OrderBy((string c) => c).SequenceEqual(enumerable.OrderBy((string c) => c)))
                {
                    _filterByIFCClasses = enumerable;
                    OnPropertyChanged(nameof(FilterByIFCClasses));
                }
            }
        }

        public string FilterBySearchText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bindings never receive null here: an unset or null text reads as an empty
                // string.
                return _filterBySearchText ?? string.Empty;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The test uses the stored field, not the getter's empty-string substitute.
                // Setting "" while the field is null therefore still notifies, even though the
                // getter returns "" both before and after.
                if (_filterBySearchText != value)
                {
                    _filterBySearchText = value;
                    OnPropertyChanged(nameof(FilterBySearchText));
                }
            }
        }

        public string FilterResultInfoText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // As with the search text, a null field reads as an empty string.
                return _filterResultInfoText ?? string.Empty;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_filterResultInfoText != value)
                {
                    _filterResultInfoText = value;
                    OnPropertyChanged(nameof(FilterResultInfoText));
                }
            }
        }
    }
}

/*
 * A ListView whose template holds a text box named FilterBox, and typing in that box filters the
 * rows by display name. OnApplyTemplate finds the box. The TextChanged handler installs a
 * predicate on the ItemsSource collection view on first use and refreshes the view after that. The
 * predicate reads the text at each call, so it always matches the current contents. When
 * ItemsSource changes, an old multi-select view is told to drop this list and a new one to add it.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using WpfControlsDll.ViewModel;

namespace WpfControlsDll.Controls.Basic
{
    /// <summary>
    /// フィルター機能のついたListView
    /// 独自テンプレートのため、xamlでは使えない
    /// </summary>
    [TemplatePart(Name = "FilterBox", Type = typeof(TextBox))]
    public partial class FilterListView : ListView
    {
        private TextBox filterBox;

        public FilterListView()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // This is null when the template has no FilterBox part. Filter then yields an empty
            // string and every row passes.
            filterBox = Template.FindName("FilterBox", this) as TextBox;
        }

        /// <summary>
        /// A view with its own selection is told which list shows it.
        /// </summary>
        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            (oldValue as util.Selection.IMultiSelectCollectionView)?.RemoveControl(this);
            (newValue as util.Selection.IMultiSelectCollectionView)?.AddControl(this);
        }

        private string Filter
        {
            get
            {
                // The text is lowercased here so that the predicate matches without regard to
                // case.
                return filterBox != null ? filterBox.Text.ToLower() : "";
            }
        }

        /// <summary>
        /// テキスト変更時イベント
        /// </summary>
        private void FilterBox_TextChanged(object sender, RoutedEventArgs e)
        {
            // Filtering only applies when ItemsSource itself is an ICollectionView. A plain list
            // is left unfiltered.
            var view= ItemsSource as System.ComponentModel.ICollectionView;
            if (view != null)
            {

                // Assigning the predicate applies it at once, so only later text changes need
                // Refresh.
                if (view.Filter == null)
                {
                    // フィルター設定
                    view.Filter = obj =>
                    {
                        if (string.IsNullOrEmpty(Filter))
                        {
                            return true;
                        }

                        var viewModel = obj as ViewModelBase;
                        if (viewModel == null)
                        {
                            return true;
                        }

                        // For example, the text "Ab" matches a DisplayName of "Table", because
                        // both sides are lowercased before Contains runs.
                        return viewModel.DisplayName.ToLower().Contains(filterBox.Text.ToLower());
                    };
                }
                else
                {
                    // 再評価
                    view.Refresh();
                }

            }
        }
    }
}

namespace Dallerex.CadRmsSync.Tool.ViewModel.Pages
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows.Input;

    using Entities;

    using Dallerex.MvvmWizard.ViewModel.Commands;

    /// <summary>
    /// One row of the category mapping page: a CAD-RMS category and the DALLEREX category it maps
    /// to, chosen from the list the page shares with every row.
    /// </summary>
    public class CategoryMappingVM : INotifyPropertyChanged, IDataErrorInfo
    {
        private string cadRmsCategory;
        private ObservableCollection<Category> categories;
        private string selectedCategory;

        public CategoryMappingVM()
        {
            this.DeleteMappingCommand = new DelegateCommand(x => this.OnDeleteMapping?.Invoke(this, EventArgs.Empty));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by the delete command with the row as sender; the page removes the row.
        /// </summary>
        public event EventHandler OnDeleteMapping;

        public string CadRmsCategory
        {
            get
            {
                return this.cadRmsCategory;
            }

            set
            {
                this.cadRmsCategory = value;
                this.OnPropertyChanged("CadRmsCategory");
            }
        }

        public ObservableCollection<Category> Categories
        {
            get
            {
                return this.categories;
            }

            set
            {
                this.categories = value;
                this.OnPropertyChanged("Categories");
            }
        }

        /// <summary>
        /// The name of the chosen DALLEREX category.
        /// </summary>
        public string SelectedCategory
        {
            get
            {
                return this.selectedCategory;
            }

            set
            {
                this.selectedCategory = value;
                this.OnPropertyChanged("SelectedCategory");
            }
        }

        public ICommand DeleteMappingCommand { get; }

        /// <summary>
        /// A blank CAD-RMS category is the only error a row can have.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (columnName == "CadRmsCategory" && string.IsNullOrWhiteSpace(this.CadRmsCategory))
                {
                    return "Field 'CAD-RMS Category' is required.";
                }

                return string.Empty;
            }
        }

        public string Error => this["CadRmsCategory"];

        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

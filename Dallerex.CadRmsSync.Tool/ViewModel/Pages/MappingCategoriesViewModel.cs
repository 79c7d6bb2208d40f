/*
 * Loads category names from the vault service and the saved CAD-RMS category map into an editable
 * list of mapping rows, keeps a validity flag current as rows change, and writes the rows back to
 * the sync service. LongInitialization does the loading off the UI thread and queues every change
 * to bound state onto the dispatcher; it also sets ShouldRunFinalization so LongFinalization later
 * builds the maps and saves them. All rows share one categories collection and use OnDeleteMapping
 * to remove themselves, and IsPageValid reads the flag that CheckItems keeps up to date.
 */
using Entities;
using GalaSoft.MvvmLight.Threading;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using VaultAPI.Client;
using Dallerex.CadRmsSync.Tool.ConfigurationClient;
using Dallerex.CadRmsSync.Tool.Services;
using Dallerex.MvvmWizard.ViewModel.Base;
using Dallerex.MvvmWizard.ViewModel.Commands;
using DallerexLogger = Dallerex.Logger.Helpers.DallerexLogger;

namespace Dallerex.CadRmsSync.Tool.ViewModel.Pages {
  public class MappingCategoriesViewModel : BaseFormViewModel {
    private ICommand addMappingCommand;
    private ObservableCollection<Category> categories;
    private volatile ObservableCollection<CategoryMappingVM> mappings;
    private bool mappingsAreValid = true;
    private CategoryMappingVM selectedMapping;
    /// <summary>
    /// Set once categories are fetched; later LongInitialization calls skip the fetch and reload,
    /// so rows edited so far survive revisiting the page.
    /// </summary>
    private volatile bool settingsHasRead;

    public MappingCategoriesViewModel() : base("MappingColumnsPage") {
      categories = new ObservableCollection<Category>();
      addMappingCommand = new DelegateCommand(OnAddMapping);
      mappings = new ObservableCollection<CategoryMappingVM>();
      // Subscribing here means each row added to or removed from this collection gets its
      // PropertyChanged hook attached or detached, and triggers a fresh validity check.
      mappings.CollectionChanged += CollectionChanged;
    }

    public ObservableCollection<CategoryMappingVM> Mappings {
      get => mappings;
      set {
        mappings = value;
        OnPropertyChanged(nameof(Mappings));
      }
    }

    public bool MappingsAreValid {
      set {
        mappingsAreValid = value;
        OnPropertyChanged(nameof(MappingsAreValid));
      }
      get => mappingsAreValid;
    }

    public CategoryMappingVM SelectedMapping {
      get => selectedMapping;
      set {
        selectedMapping = value;
        OnPropertyChanged(nameof(SelectedMapping));
      }
    }

    public ICommand AddMapping => addMappingCommand;

    /// <summary>
    /// The new row has an empty CadRmsCategory, so CheckItems makes MappingsAreValid false until
    /// the user fills it in.
    /// </summary>
    private void OnAddMapping(object obj) {
      var viewModel = new CategoryMappingVM {
        CadRmsCategory = string.Empty,
        Categories = categories,
        SelectedCategory = "Uncategorized"
      };
      viewModel.OnDeleteMapping += OnDeleteMapping;
      Mappings.Add(viewModel);
    }

    /// <summary>
    /// Removing the row raises CollectionChanged, which detaches its PropertyChanged handler and
    /// revalidates. A sender that is not a CategoryMappingVM makes the cast throw, and the
    /// exception is only logged.
    /// </summary>
    private void OnDeleteMapping(object sender, EventArgs args) {
      try {
        var vm = (CategoryMappingVM)sender;
        if (vm != null && Mappings.Remove(vm))
        {
          vm = null;
        }
      }
      catch (Exception ex) {
        DallerexLogger.LogError(nameof(OnDeleteMapping), ex);
      }
    }

    public override void LongInitialization() {
      try {
        // CheckBeginInvokeOnUI runs the action at once when already on the UI thread and otherwise
        // queues it to the dispatcher, so bound properties are only touched on the UI thread.
        DispatcherHelper.CheckBeginInvokeOnUI(() => {
          IsBusy = true;
          CanEdit = false;
          WaitHeaderText = "Loading Categories";
          WaitText = "Loading the category list from the DALLEREX Solution.";
        });

        if (!settingsHasRead) {
          var client = new VaultClient();
          client.Initialize(SyncSettingsHolder.Settings.AccountName, "APP_ID_PLACEHOLDER",
            SyncSettingsHolder.Settings.AccessToken);
          var categoriesFromSite = client.GetCategories();
          // The flag is set only after GetCategories returns, so a failed fetch leaves it false
          // and the next initialization tries again.
          settingsHasRead = true;

          DispatcherHelper.CheckBeginInvokeOnUI(() => {
            // Both lists are cleared first so that the page shows exactly the service's categories
            // plus the saved map, with no duplicates from an earlier load.
            categories.Clear();
            Mappings.Clear();

            foreach (var category in categoriesFromSite) categories.Add(new Category { CategoryName = category });

            // Each saved pair becomes one row: the key is the CAD-RMS category and the value is
            // the category picked for it.
            foreach (var setting in SyncSettingsHolder.Settings.CategoryMap.CadRmsToDallerex) {
              var viewModel = new CategoryMappingVM {
                CadRmsCategory = setting.Key,
                Categories = categories,
                SelectedCategory = setting.Value
              };
              viewModel.OnDeleteMapping += OnDeleteMapping;
              Mappings.Add(viewModel);
            }

            //add default one if empty
            if (!Mappings.Any()) {
              var viewModel = new CategoryMappingVM {
                CadRmsCategory = string.Empty,
                Categories = categories,
                SelectedCategory = "Uncategorized"
              };
              viewModel.OnDeleteMapping += OnDeleteMapping;
              Mappings.Add(viewModel);
            }

            CanEdit = true;
            IsInitializationError = false;
            ErrorText = string.Empty;
          });
        }
        else {
          DispatcherHelper.CheckBeginInvokeOnUI(() => {
            CanEdit = true;
            IsInitializationError = false;
            ErrorText = string.Empty;
          });
        }
      }
      catch (OperationCanceledException) { }
      catch (Exception exception) {
        DallerexLogger.LogError($"{this}.LongInitialization", exception);

        DispatcherHelper.CheckBeginInvokeOnUI(() => {
          IsInitializationError = true;
          ErrorText = "An error occured while filling fields.";
        });
      }
      finally {
        DispatcherHelper.CheckBeginInvokeOnUI(() => {
          IsBusy = false;
          // Flags the page so that LongFinalization runs and saves the mappings.
          ShouldRunFinalization = true;
        });
      }
    }

    public override bool IsPageValid() {
      return IsValid && !IsBusy && !IsInitializationError && MappingsAreValid;
    }

    public override void LongFinalization() {
      try {
        DispatcherHelper.CheckBeginInvokeOnUI(() => {
          IsBusy = true;
          WaitHeaderText = "Saving sync settings.";
          WaitText = "Saving settings into the DALLEREX CAD-RMS Sync Windows Service.";
          DisplayBusyIndicatorAfter = TimeSpan.FromSeconds(0);
        });

        var catMapping = new Dictionary<string, string>();
        var catMappingNormal = new Dictionary<string, string>();
        var usedCats = new HashSet<string>();

        // Rows are deduplicated by their trimmed, lower-cased key and the first one wins. For
        // example, with rows "Fire " and "fire", both give "fire", so only the first is kept:
        // catMapping gets key "Fire " (untrimmed) and catMappingNormal gets "fire". Rows with
        // blank keys are skipped.
        foreach (var mapping in mappings) {
          var lowerKey = mapping.CadRmsCategory.Trim().ToLowerInvariant();
          if (string.IsNullOrWhiteSpace(lowerKey) || usedCats.Contains(lowerKey)) continue;

          usedCats.Add(lowerKey);
          // A null SelectedCategory is stored as an empty string in both maps.
          catMapping.Add(mapping.CadRmsCategory, mapping.SelectedCategory ?? string.Empty);
          catMappingNormal.Add(lowerKey, mapping.SelectedCategory ?? string.Empty);
        }

        // Both maps are replaced as a whole, so rows deleted on the page drop out of the saved
        // settings.
        SyncSettingsHolder.Settings.CategoryMap.CadRmsToDallerex = catMapping;
        SyncSettingsHolder.Settings.CategoryMap.CadRmsToDallerexNormal = catMappingNormal;

        System.Threading.Tasks.Task.Delay(1000).Wait();

        // On a false result ShouldRunFinalization stays true, so the save is attempted again. Only
        // success clears it.
        if (!ClientEntrypoint.SetSyncSettings(SyncSettingsHolder.Settings)) {
          DispatcherHelper.CheckBeginInvokeOnUI(() => {
            ShouldRunFinalization = true;
            CanEdit = true;
            IsFinalizationError = true;
            ErrorText = "An error occured while saving sync settings.";
          });
        }
        else {
          DispatcherHelper.CheckBeginInvokeOnUI(() => {
            ShouldRunFinalization = false;
            CanEdit = true;
            IsFinalizationError = false;
            ErrorText = string.Empty;
          });
        }
      }
      catch (OperationCanceledException) { }
      catch (System.ServiceModel.CommunicationObjectFaultedException) {
        DispatcherHelper.CheckBeginInvokeOnUI(() => {
          ErrorText = "CAD-RMS Sync Windows Service is unavailable.";
          IsFinalizationError = true;
        });
      }
      catch (System.ServiceModel.CommunicationException) {
        DispatcherHelper.CheckBeginInvokeOnUI(() => {
          ErrorText = "CAD-RMS Sync Windows Service is unavailable.";
          IsFinalizationError = true;
        });
      }
      catch (Exception) {
        DispatcherHelper.CheckBeginInvokeOnUI(() => {
          ErrorText = "Can't to save sync settings.";
          IsFinalizationError = true;
        });
      }
      finally {
        DispatcherHelper.CheckBeginInvokeOnUI(() => { IsBusy = false; });
      }
    }

    /// <summary>
    /// Selects the list item as soon as keyboard focus enters it, so the focused row is also the
    /// selected one.
    /// </summary>
    protected void SelectCurrentItem(object sender, KeyboardFocusChangedEventArgs e) {
      ((ListBoxItem)sender).IsSelected = true;
    }

    private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs args) {
      if (args.NewItems != null)
        foreach (CategoryMappingVM s in args.NewItems)
          s.PropertyChanged += ItemPropertyChanged;
      if (args.OldItems != null)
        foreach (CategoryMappingVM s in args.OldItems)
          s.PropertyChanged -= ItemPropertyChanged;

      CheckItems();
    }

    private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
      CheckItems();
    }

    /// <summary>
    /// The flag is true only when at least one row exists and every row has a non-empty
    /// CadRmsCategory and SelectedCategory and its indexer returns null or empty for
    /// "CadRmsCategory". For example, a single freshly added blank row gives false.
    /// </summary>
    private void CheckItems() {
      MappingsAreValid = Mappings.Any() && Mappings.All(x =>
        string.IsNullOrEmpty(x["CadRmsCategory"]) && !string.IsNullOrEmpty(x.SelectedCategory) &&
        !string.IsNullOrEmpty(x.CadRmsCategory));
    }
  }
}

/*
 * Holds the state and actions behind the note page. With no note id, it starts a blank note in
 * edit mode. With a note id, it looks the note up in the cached preview of the given property and
 * shows it read-only. Saving sends a create or update request through the note service while the
 * global loader is on, stores the result in the state service and navigates back. OnInitialized
 * subscribes to subscription changes, and Dispose removes that handler.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using FarmApp.Components.Attributes;
using FarmApp.Services.Providers;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.PropertyNotes;
using FarmApp.ViewModels.Properties;

namespace FarmApp.Components.Pages.PropertyNoteCreate;

[Route("/property-note-create")]
[Layout(typeof(Layouts.Empty.EmptyLayout))]
[Authorize]
[StatusBarColor("#ffffff")]
public partial class PropertyNoteCreatePage :
    ComponentBase,
    IDisposable
{
    #region injects

    [Inject] private IPropertyNoteService PropertyNoteService { get; set; } = null!;

    [Inject] private AuthStateProvider AuthStateProvider { get; set; } = null!;

    [Inject] private IStateService StateService { get; set; } = null!;

    [Inject] private INavigationService NavigationService { get; set; } = null!;

    [Inject] private IGlobalLoaderService GlobalLoaderService { get; set; } = null!;

    #endregion

    [Parameter] public string PropertyNoteId { get; set; } = string.Empty;

    [Parameter] public string PropertyId { get; set; } = string.Empty;

    /// <summary>
    /// Copied into the create request only; updates do not send it.
    /// </summary>
    [Parameter] public DateTime Date { get; set; }

    #region fields

    private bool _editMode;

    private PropertyNotePreviewModel _propertyNote = new();
    #endregion

    #region properties

    /// <summary>
    /// A null, empty or whitespace note id means a new note is being written.
    /// </summary>
    private bool CreateMode => string.IsNullOrWhiteSpace(PropertyNoteId);
    
    private bool ReadMode => !_editMode && !CreateMode;
    #endregion

    #region lifeCycle
    
    protected override void OnInitialized()
    {
        // The action buttons are shown only for subscribed users, so a change in subscription
        // status must trigger a re-render.
        AuthStateProvider.OnSubscriptionStatusChanged += StateHasChanged;
        
        if (CreateMode)
        {
            _editMode = true;
            
            return;
        }
        
        var property = StateService.GetPropertyPreview(PropertyId) ?? new PropertyPreviewModel();
        
        var propertyNote = property.Notes.FirstOrDefault(x => x.Id == PropertyNoteId);
        
        // If the id matches no note of that property, the page navigates back instead of showing
        // an empty form.
        if(propertyNote is null)
        {
            NavigationService.Back();
            return;
        }
        
        _propertyNote = propertyNote;

        StateHasChanged();
    }
    
    public void Dispose()
    {
        AuthStateProvider.OnSubscriptionStatusChanged -= StateHasChanged;
    }
    #endregion

    #region methods

    private async Task OnCreateClickedAsync()
    {
        // Disposing the handle at method exit turns the loader off on every path, including the
        // early return on a null result.
        using var loader = GlobalLoaderService.SwitchOn();

        var createModel = new CreatePropertyNoteModel
        {
            PropertyId = PropertyId,
            Date = Date,
            Header = _propertyNote.Header,
            Text = _propertyNote.Text
        };

        var model = await PropertyNoteService.CreateAsync(createModel);
        
        // On a null result nothing is added to state and the page stays open with the entered
        // text.
        if(model is null)
            return;
        
        StateService.AddPropertyNote(model);
        // Redraws the map's properties from state once the new note is stored.
        IMapPropertyService.InvokeDrawProperties(StateService.Properties);
        NavigationService.Back();
    }

    private async Task OnUpdateClickedAsync()
    {
        using var loader = GlobalLoaderService.SwitchOn();

        var updateModel = new UpdatePropertyNoteModel
        {
            Header = _propertyNote.Header,
            Text = _propertyNote.Text,
        };

        // Only the header and text are sent; the note is identified by its existing id.
        var model = await PropertyNoteService.UpdateAsync(_propertyNote.Id, updateModel);
        
        if(model is null)
            return;
        
        StateService.UpdatePropertyNote(model);
        NavigationService.Back();
    }

    private Task SwitchEditModeAsync()
    {
        _editMode = !_editMode;
        
        return Task.CompletedTask;
    }
    
    private Task OnActionButtonClickedAsync()
    {
        // Read mode is checked first, so the first press on an existing note only unlocks editing
        // and a second press saves it.
        if (ReadMode)
            return SwitchEditModeAsync();
        
        if (!CreateMode)
            return OnUpdateClickedAsync();

        return OnCreateClickedAsync();
    }
    
    private void SwitchOffEditMode()
    {
        _editMode = false;
    }
    #endregion

}

/*
 * Per-circuit cache of the user's properties and their notes, loaded from the API and kept in step
 * through local add and update calls.
 */
using FarmApp.ViewModels.Properties;
using FarmApp.ViewModels.PropertyNotes;

namespace FarmApp.Services.Services.Interfaces;

public interface IStateService
{
    List<PropertyPreviewModel> Properties { get; }
    PropertyPreviewModel? GetPropertyPreview(string id);
    void AddPropertyNote(PropertyNotePreviewModel note);
    void UpdatePropertyNote(PropertyNotePreviewModel note);
    Task LoadPropertiesAsync(CancellationToken cancellationToken = default);
}

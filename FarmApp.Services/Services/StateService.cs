/*
 * Holds the loaded properties and patches their note lists in place. Notes for a property that is
 * not loaded are ignored.
 */
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Properties;
using FarmApp.ViewModels.PropertyNotes;

namespace FarmApp.Services.Services;

public class StateService(IHttpService httpService) : IStateService
{
    public List<PropertyPreviewModel> Properties { get; private set; } = [];

    public PropertyPreviewModel? GetPropertyPreview(string id) => Properties.FirstOrDefault(x => x.Id == id);

    public void AddPropertyNote(PropertyNotePreviewModel note) => GetPropertyPreview(note.PropertyId)?.Notes.Add(note);

    public void UpdatePropertyNote(PropertyNotePreviewModel note)
    {
        var notes = GetPropertyPreview(note.PropertyId)?.Notes;
        // -1 covers both a missing property and a missing note, so an unknown note is never
        // appended.
        var index = notes?.FindIndex(x => x.Id == note.Id) ?? -1;
        if (index >= 0)
        {
            notes![index] = note;
        }
    }

    /// <summary>
    /// A failed load gives an empty list, not null.
    /// </summary>
    public async Task LoadPropertiesAsync(CancellationToken cancellationToken = default) =>
        Properties = await httpService.SendAsync<List<PropertyPreviewModel>>(HttpMethod.Get, "properties", null, cancellationToken) ?? [];
}

/*
 * A property with its id, name and note previews; StateService edits Notes in place.
 */
using FarmApp.ViewModels.PropertyNotes;

namespace FarmApp.ViewModels.Properties;

public class PropertyPreviewModel
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public List<PropertyNotePreviewModel> Notes { get; set; } = [];
}

/*
 * Saved note as returned by the API; StateService matches it by Id within the note list of its
 * PropertyId.
 */
namespace FarmApp.ViewModels.PropertyNotes;

public class PropertyNotePreviewModel
{
    public string Id { get; set; } = string.Empty;
    public string PropertyId { get; set; } = string.Empty;
    public DateTime Date { get; set; }
    public string Header { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
}

/*
 * Update body: only header and text change, and the date is not sent.
 */
namespace FarmApp.ViewModels.PropertyNotes;

public class UpdatePropertyNoteModel
{
    public string Header { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
}

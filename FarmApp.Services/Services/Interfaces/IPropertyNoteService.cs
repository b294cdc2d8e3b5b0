/*
 * Creates and updates property notes, returning the saved note preview or null.
 */
using FarmApp.ViewModels.PropertyNotes;

namespace FarmApp.Services.Services.Interfaces;

public interface IPropertyNoteService
{
    Task<PropertyNotePreviewModel?> CreateAsync(CreatePropertyNoteModel model);
    Task<PropertyNotePreviewModel?> UpdateAsync(string id, UpdatePropertyNoteModel model);
}

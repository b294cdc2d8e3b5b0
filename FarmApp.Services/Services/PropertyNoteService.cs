/*
 * Sends note creation and updates to the API, returning the saved note or null on failure.
 */
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.PropertyNotes;

namespace FarmApp.Services.Services;

public class PropertyNoteService(IHttpService httpService) : IPropertyNoteService
{
    public Task<PropertyNotePreviewModel?> CreateAsync(CreatePropertyNoteModel model) =>
        httpService.SendAsync<PropertyNotePreviewModel>(HttpMethod.Post, "property-notes", model);

    /// <summary>
    /// The id is escaped as one path segment, so "a/b" goes out as "a%2Fb".
    /// </summary>
    public Task<PropertyNotePreviewModel?> UpdateAsync(string id, UpdatePropertyNoteModel model) =>
        httpService.SendAsync<PropertyNotePreviewModel>(HttpMethod.Put, $"property-notes/{Uri.EscapeDataString(id)}", model);
}

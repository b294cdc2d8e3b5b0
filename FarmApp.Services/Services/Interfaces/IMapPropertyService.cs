/*
 * Static event hub: InvokeDrawProperties passes a property list to every OnDrawProperties handler.
 */
using FarmApp.ViewModels.Properties;

namespace FarmApp.Services.Services.Interfaces;

public interface IMapPropertyService
{
    static event Action<List<PropertyPreviewModel>>? OnDrawProperties;

    static void InvokeDrawProperties(List<PropertyPreviewModel> properties) => OnDrawProperties?.Invoke(properties);
}

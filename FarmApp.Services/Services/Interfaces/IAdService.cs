/*
 * Shows an ad; MainPage treats false as a failure.
 */
namespace FarmApp.Services.Services.Interfaces;

public interface IAdService
{
    Task<bool> ShowAdAsync();
}

/*
 * Global loader flag, switched on through a disposable handle.
 */
namespace FarmApp.Services.Services.Interfaces;

public interface IGlobalLoaderService
{
    bool IsOn { get; }
    event Action? OnChanged;
    IDisposable SwitchOn();
    void SwitchOffWithoutUpdate();
}

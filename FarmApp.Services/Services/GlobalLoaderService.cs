/*
 * Global loading flag, switched on by SwitchOn and off by disposing the handle it returns, with
 * OnChanged raised each time.
 */
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Services.Services;

public class GlobalLoaderService : IGlobalLoaderService
{
    public bool IsOn { get; private set; }
    public event Action? OnChanged;

    public IDisposable SwitchOn()
    {
        Switch(true);
        return new SwitchOff(this);
    }

    public void SwitchOffWithoutUpdate() => IsOn = false;

    private void Switch(bool isOn)
    {
        IsOn = isOn;
        OnChanged?.Invoke();
    }

    /// <summary>
    /// No count is kept: disposing any handle turns the loader off.
    /// </summary>
    private sealed class SwitchOff(GlobalLoaderService service) : IDisposable
    {
        public void Dispose() => service.Switch(false);
    }
}

// Stand-in for the phone's ad network SDK: no ad can be shown here.
using FarmApp.Services.Services.Interfaces;

namespace Device;

public class AdService : IAdService
{
    public Task<bool> ShowAdAsync() => Task.FromResult(false);
}

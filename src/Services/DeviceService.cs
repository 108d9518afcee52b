using Microsoft.Maui.Storage;

namespace Velralio.Services;

public static class DeviceService
{
    private const string DeviceIdKey = "device_id";

    /// <summary>
    /// This install's id: a Guid made on the first call and kept in Preferences, so it stays the
    /// same across restarts.
    /// </summary>
    public static string GetDeviceId()
    {
        string id = Preferences.Get(DeviceIdKey, "");
        if (string.IsNullOrEmpty(id))
        {
            id = Guid.NewGuid().ToString("N");
            Preferences.Set(DeviceIdKey, id);
        }
        return id;
    }
}

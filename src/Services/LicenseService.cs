/*
 * Binds activation to this device: a license counts only when the value stored under APP_LICENSE
 * in Preferences equals the encrypted device ID, and Activate stores that value once the entered
 * key matches it.
 */
using Microsoft.Maui.Storage;

namespace Velralio.Services;

public static class LicenseService
{
    private const string LicenseKey = "APP_LICENSE";

    public static string EncryptSTR(string s)
    {
        return SimpleCrypt.Encrypt(s);
    }

    // ✅ الترخيص مرتبط بالجهاز
    public static bool IsActivated()
    {
        string deviceId = DeviceService.GetDeviceId();
        string saved = Preferences.Get(LicenseKey, "");

        if (string.IsNullOrEmpty(saved))
            return false;

        return saved == EncryptSTR(deviceId);
    }

    // ✅ تفعيل التطبيق يعتمد على Device ID
    public static bool Activate(string key)
    {
        string deviceId = EncryptSTR(DeviceService.GetDeviceId());

        if (string.IsNullOrWhiteSpace(key))
            return false;

        // Surrounding whitespace in the typed key is ignored.
        if (key.Trim() == deviceId)
        {
            Preferences.Set(LicenseKey, deviceId);
            return true;
        }

        return false;
    }
}

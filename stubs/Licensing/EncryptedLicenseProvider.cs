// STAND-IN: a plain replacement for the commercial licensing library that
// DORTENOR1LicenseProvider derives from. No registry serves that library, so this holds only the
// members the provider calls. Like a licence server's stand-in it always refuses: it grants no
// licence and validates no key. It lives in the global namespace so that the provider's file
// resolves it as written.
using System;
using System.ComponentModel;
using System.IO;

public class EncryptedLicenseProvider : LicenseProvider
{
    private static string MyLicenseParameters = string.Empty;

    /// <summary>
    /// Keeps the key parameters that validation would check keys against.
    /// </summary>
    public static void SetParameters(string licenseParameters)
    {
        MyLicenseParameters = licenseParameters;
    }

    /// <summary>
    /// Reads the key installed in the licence file, if any, and validates it. No key ever
    /// validates, so no licence is ever returned.
    /// </summary>
    public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
    {
        string MyFilePath = GetLicenseFilePath(context, type);
        if (File.Exists(MyFilePath))
        {
            ValidateLicenseKey(File.ReadAllText(MyFilePath).Trim());
        }
        return null;
    }

    /// <summary>
    /// Returns the key's information when it validates against the parameters, else null. This
    /// stand-in holds no key material, so the result is always null.
    /// </summary>
    public EncryptedLicenseKeyInfo ValidateLicenseKey(string licenseKey)
    {
        return null;
    }

    protected string GetLicenseDirectory(LicenseContext context, Type type)
    {
        return Path.GetDirectoryName(type.Assembly.Location);
    }

    protected virtual string GetLicenseFilePath(LicenseContext context, Type type)
    {
        return Path.Combine(GetLicenseDirectory(context, type), type.FullName + ".lic");
    }
}

/// <summary>
/// What a validated key carries.
/// </summary>
public class EncryptedLicenseKeyInfo
{
    public string ProductInfo = string.Empty;
}

// STAND-IN: the licensing library's evaluation tracker (see EncryptedLicenseProvider.cs). It
// counts the days since the first use recorded under the product's name, and like the rest of
// this stand-in it always refuses: the evaluation data reads as invalid.
using System;
using System.Globalization;
using System.IO;

public class EvaluationMonitor
{
    private readonly DateTime MyFirstUse;

    public EvaluationMonitor(string productId)
    {
        string MyFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), productId + ".eval");
        if (!File.Exists(MyFile) || !DateTime.TryParse(File.ReadAllText(MyFile), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out MyFirstUse))
        {
            MyFirstUse = DateTime.UtcNow;
            Directory.CreateDirectory(Path.GetDirectoryName(MyFile));
            File.WriteAllText(MyFile, MyFirstUse.ToString("o", CultureInfo.InvariantCulture));
        }
    }

    public int DaysInUse
    {
        get { return (int)(DateTime.UtcNow - MyFirstUse).TotalDays; }
    }

    public bool Invalid
    {
        get { return true; }
    }
}

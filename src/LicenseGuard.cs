/*
 * Loads the stored license when the type initializes and decides whether it is valid. A serial is
 * "date-hash", and it is valid when the date is not past and the hash equals Base64 MD5 of the
 * customer name plus a salt. Saving and refreshing keep CurrentLicense and IsLicensed in step with
 * storage. PromptPurchase and OpenHomepage open the server URL.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using ObveLin.SoftObjects;
using System.Globalization;

public sealed class LicenseGuard
{
    /// <summary>
    /// Declared first because static initializers run in textual order and the next two fields read
    /// through it.
    /// </summary>
    private static LicenseStorage dataCollection = new LicenseStorage(AppConstants.DataConnect);
    public static SoftLicense CurrentLicense = DataSoftLicense;
    /// <summary>
    /// Computed once from CurrentLicense at type initialization; only RefreshLicense recomputes it.
    /// </summary>
    public static bool IsLicensed = _isLicense;
    private static SoftLicense DataSoftLicense
    {
        get
        {
            // A missing stored license becomes an empty SoftLicense, so this never returns null.
            SoftLicense _value = dataCollection.GetObject<SoftLicense>();
            if (_value != null)
                return _value;
            else
            {
                _value = new SoftLicense();
                return _value;
            }
        }
    }
    private static bool _isLicense
    {
        get
        {
            bool _value;

            _value = ValidateLicense(CurrentLicense.CustomerName, CurrentLicense.Serial);

            return _value;
        }
    }
    /// <summary>
    /// The serial is split on '-': the first piece is parsed as an invariant-culture date, and the
    /// second must equal the name's hash. Extra pieces are ignored. An empty argument gives false,
    /// and a missing dash or bad date reaches the catch and also gives false.
    /// </summary>
    public static bool ValidateLicense(string name, string serial)
    {
        try
        {
            if (name != "" && serial != "")
            {
                string[] _value = serial.Split(new string[] { "-" }, StringSplitOptions.None);
                string _dateTime = _value[0];
                serial = _value[1];
                DateTime _time = Convert.ToDateTime(_dateTime, CultureInfo.InvariantCulture);
                // Expiry is compared with the local current time.
                if (_time < DateTime.Now)
                    return false;
                else
                {
                    if (MD5CreateHash(name) == serial)
                        return true;
                    else
                        return false;
                }
            }
            else
                return false;
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Stores an empty license but does not recompute IsLicensed.
    /// </summary>
    public static void ResetLicense()
    {
        CurrentLicense = new SoftLicense();
        dataCollection.AddObject(CurrentLicense);
    }
    public static void RefreshLicense()
    {
        CurrentLicense = DataSoftLicense;
        IsLicensed = _isLicense;
    }
    /// <summary>
    /// Persists first, then reloads, so the flag reflects what was stored.
    /// </summary>
    public static void SaveAndRefresh()
    {
        dataCollection.AddObject(CurrentLicense);
        RefreshLicense();
    }
    private static string MD5CreateHash(string CustomerName)
    {
        string result = MD5_Create(CustomerName);
        return result;
    }
    /// <summary>
    /// The name plus salt is ASCII-encoded, so non-ASCII characters become '?'. It is then hashed
    /// with MD5 and Base64-encoded, and the 16-byte digest yields 24 characters.
    /// </summary>
    private static string MD5_Create(string CustomerName)
    {
        Encoding enc = Encoding.ASCII;
        CustomerName += HashSalt.GetSalt();
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] result = md5.ComputeHash(enc.GetBytes(CustomerName));
        string final = Convert.ToBase64String(result);
        md5.Clear();
        return final;
    }
    public static void OpenHomepage()
    {
        System.Diagnostics.Process.Start(Constant.serverUrl);
    }
    public static void PromptPurchase()
    {
        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(Constant.Text.questionContactQuestion, Constant.Text.Message, MessageBoxButtons.YesNo);
        if (result == DialogResult.Yes) 
        {
            System.Diagnostics.Process.Start(Constant.serverUrl);
        }
    }
}

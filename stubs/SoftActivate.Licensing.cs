// Stands in for SoftActivate.Licensing (the commercial licence-key library), which no registry serves.
// A licence stand-in: it always refuses. No key validates, no licence is valid, no key or activation key can be
// made. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace SoftActivate.Licensing
{
    public enum LicenseKeyEncoding { Base32X }

    public enum LicenseKeyFieldType { Integer, String, Date14 }

    public enum TIME_VALIDATION_METHOD { USE_LOCAL_TIME }

    public enum LICENSE_STATUS
    {
        Invalid, InvalidHardwareId, Expired, InvalidActivationKey,
        LS_INVALID_LICENSE, LS_INVALID_HARDWARE_ID, LS_LICENSE_EXPIRED, LS_INVALID_ACTIVATION_KEY
    }

    /// <summary>The layout of a licence key: groups, encoding, sizes and the named data/validation fields.</summary>
    public class LicenseTemplate
    {
        public int NumberOfGroups { get; set; }
        public int CharactersPerGroup { get; set; }
        public LicenseKeyEncoding Encoding { get; set; }
        public string GroupSeparator { get; set; }
        public int DataSize { get; set; }
        public int SignatureSize { get; set; }
        public int ValidationDataSize { get; set; }

        internal string public_key_certificate;
        internal string private_key;
        internal readonly List<string> data_fields = new List<string>();
        internal readonly List<string> validation_fields = new List<string>();

        public void SetPublicKeyCertificate(string certificate) { public_key_certificate = certificate; }
        public void SetPrivateKey(string key) { private_key = key; }

        public void AddDataField(string name, LicenseKeyFieldType type, int size, int offset) { data_fields.Add(name); }
        public void AddValidationField(string name, LicenseKeyFieldType type, int size, int offset) { validation_fields.Add(name); }
    }

    /// <summary>Checks a product key against a template. The stand-in has no key checker: every key is refused.</summary>
    public class KeyValidator
    {
        public KeyValidator(LicenseTemplate template) { }

        public void SetKey(string key) { }
        public void SetValidationData(string fieldName, string data) { }

        public bool IsKeyValid() { return false; }

        public int QueryIntKeyData(string fieldName) { throw Refused(); }
        public DateTime QueryDateKeyData(string fieldName) { throw Refused(); }
        public byte[] QueryValidationData(string fieldName) { throw Refused(); }

        private static Exception Refused() { return new InvalidOperationException("The licence key is not valid."); }
    }

    /// <summary>Makes product keys. The stand-in has no private key signer: it makes none.</summary>
    public class KeyGenerator
    {
        public KeyGenerator(LicenseTemplate template) { }

        public void SetKeyData(string fieldName, int data) { }
        public void SetKeyData(string fieldName, DateTime data) { }
        public void SetValidationData(string fieldName, string data) { }

        public string GenerateKey() { throw new NotSupportedException("No licence keys can be generated."); }
    }

    /// <summary>Checks a product key, hardware id and activation key together. The stand-in refuses every licence.</summary>
    public class LicensingClient
    {
        public TIME_VALIDATION_METHOD TimeValidationMethod { get; set; }
        public LICENSE_STATUS LicenseStatus { get; private set; }
        public DateTime LicenseExpirationDate { get; private set; }
        public string ActivationKey { get; private set; }
        public string HardwareId { get; private set; }

        public LicensingClient(LicenseTemplate template, string licenseKey, byte[] validationData, string hardwareId, string activationKey)
        {
            HardwareId = hardwareId;
            ActivationKey = activationKey;
            LicenseStatus = LICENSE_STATUS.Invalid;
        }

        public LicensingClient(string licensingServiceUrl, LicenseTemplate template, string licenseKey, byte[] validationData, string hardwareId, int productId)
        {
            HardwareId = hardwareId;
            ActivationKey = "";
            LicenseStatus = LICENSE_STATUS.Invalid;
        }

        public bool IsLicenseValid()
        {
            LicenseStatus = LICENSE_STATUS.Invalid;
            return false;
        }

        /// <summary>Asks the licensing service for an activation key. There is no service: it fails.</summary>
        public void AcquireLicense() { throw new InvalidOperationException("No licensing service is reachable."); }
    }

    public static class KeyHelper
    {
        /// <summary>This machine's hardware id: a hash of the machine name in groups of five Base32 characters.</summary>
        public static string GetCurrentHardwareId()
        {
            const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()));
            StringBuilder id = new StringBuilder();
            for (int i = 0; i < 20; i++)
            {
                if (i > 0 && i % 5 == 0) id.Append('-');
                id.Append(alphabet[hash[i] & 31]);
            }
            return id.ToString();
        }

        /// <summary>The stand-in keeps no record of past clock readings, so it finds no manipulation.</summary>
        public static bool DetectClockManipulation(DateTime thresholdTime) { return false; }
    }

    public static class SDKRegistration
    {
        public static void SetLicenseKey(string sdkLicenseKey) { }
    }
}

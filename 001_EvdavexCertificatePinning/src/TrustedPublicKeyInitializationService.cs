/*
 * Seeds a trusted-public-key store with a fixed set of built-in entries and applies a list of
 * compromised keys to it. A caller passes the storage service to Initialize, which asks it for its
 * current trusted entities. When there are none, Initialize builds the built-in list through
 * TrustedPublicKeys and writes each entry with SetTrustedEntity. Afterwards, whether or not
 * seeding took place, every configured compromised key is sent to SetCompromisedPublicKey. The
 * service keeps no state between calls besides the readonly compromised-key array, so all
 * persistence lives in the storage service it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Holds no reference to storage; the storage service is supplied on each call to Initialize.
    /// </summary>
    public class TrustedPublicKeyInitializationService : ITrustedPublicKeyInitializationService
    {
        /// <summary>
        /// Keys to mark as compromised, applied in array order on each Initialize call; being
        /// readonly, the array reference is fixed at construction and whatever it holds is
        /// reapplied every time Initialize runs.
        /// </summary>
        private readonly string[] _compromisedPublicKeys = new string[0];

        /// <summary>
        /// Create an Enumeration of all trusted public keys and thier public key type
        /// </summary>
        private IEnumerable<KeyValuePair<PublicKeyType, string>> TrustedPublicKeys()
        {
            // A new list is built on every call, so a change a caller makes to one returned
            // enumeration does not carry over to the next call.
            var trustedPublicKeys = new List<KeyValuePair<PublicKeyType, string>>();

            // Each entry pairs a PublicKeyType with PEM certificate text, including the BEGIN and
            // END CERTIFICATE lines; the verbatim string keeps its line breaks, so the value
            // handed to storage is multi-line PEM rather than bare Base64.
            trustedPublicKeys.Add(new KeyValuePair<PublicKeyType, String>(PublicKeyType.CompanyRoot, @"-----BEGIN CERTIFICATE-----
MIIGdjCCBF6gAwIBAgIKEF4xgwAAAAABsTANBgkqhkiG9w0BAQsFADBMMRMwEQYK
CZImiZPyLGQBGRYDY29tMRkwFwYKCZImiZPyLGQBGRYJYnJhaW5sb29wMRowGAYD
VQQDExFCUkFJTkxPT1AgUm9vdCBDQTAeFw0xNjA3MTUxMjA4MTNaFw0yMjA3MTQx
MjA4MTNaMD4xCzAJBgNVBAYTAkRFMRUwEwYDVQQKEwxCcmFpbmxvb3AgQUcxGDAW
BgNVBAMTD0NlcnRQaW5uaW5nIENUTzCCASIwDQYJKoZIhvcNAQEBBQADggEPADCC
AQoCggEBANEUsCi50PawZiipKs32Ammotkd/F1YpQ8JnoDb1nXFkQVEm6Iuz/A8K
P8/3ALwYgKpBikCzKqmNmjslvBD7CfdfGw9ajVV6FvYzHrqK1U/NjItg85Poam7W
fA/HOVu9w2fdK6G5uSXnt4rKEz570fKEAiFG0/FfBdru2Ney+lTvBzToLNtklb79
+y+xfkOeDy5NmvjT9CYGwxQDPD+iFeludZ5rbsHN+CXK8fUfzVUUz3nqcJ1hqABt
bBOJPD5h5rrQD+S/RadLrENUx7aOLtLUnYWycxv/RRGgxGOViEnNrVzrGQbclW7n
nB0yB+f+XrpyFQfxWCIcFgeUqyA7qzUCAwEAAaOCAmYwggJiMD4GCSsGAQQBgjcV
BwQxMC8GJysGAQQBgjcVCIKqznyEjL56hKmdMIezoAeGvKlBgUmHqppag6CtIwIB
ZAIBBjATBgNVHSUEDDAKBggrBgEFBQcDATALBgNVHQ8EBAMCBaAwGwYJKwYBBAGC
NxUKBA4wDDAKBggrBgEFBQcDATAdBgNVHQ4EFgQUsSHVc0+lQiRQ+hPjxuz+utep
tTQwHwYDVR0jBBgwFoAUhF/eyfYmvyA6cNMJTN6kIQkkf+swgdQGA1UdHwSBzDCB
yTCBxqCBw6CBwIaBvWxkYXA6Ly8vQ049QlJBSU5MT09QJTIwUm9vdCUyMENBLENO
PU1VQy1DQSxDTj1DRFAsQ049UHVibGljJTIwS2V5JTIwU2VydmljZXMsQ049U2Vy
dmljZXMsQ049Q29uZmlndXJhdGlvbixEQz1icmFpbmxvb3AsREM9Y29tP2NlcnRp
ZmljYXRlUmV2b2NhdGlvbkxpc3Q/YmFzZT9vYmplY3RDbGFzcz1jUkxEaXN0cmli
dXRpb25Qb2ludDCByQYIKwYBBQUHAQEEgbwwgbkwgbYGCCsGAQUFBzAChoGpbGRh
cDovLy9DTj1CUkFJTkxPT1AlMjBSb290JTIwQ0EsQ049QUlBLENOPVB1YmxpYyUy
MEtleSUyMFNlcnZpY2VzLENOPVNlcnZpY2VzLENOPUNvbmZpZ3VyYXRpb24sREM9
YnJhaW5sb29wLERDPWNvbT9jQUNlcnRpZmljYXRlP2Jhc2U/b2JqZWN0Q2xhc3M9
Y2VydGlmaWNhdGlvbkF1dGhvcml0eTANBgkqhkiG9w0BAQsFAAOCAgEApfsYXaHR
Wm0lFlwr7japwBV4taCxhD/cslKTd8M9YcIA/U9LNK8g23GRDiot3NAfwIOxhEM3
ERUfhKO7Kp5J4UxOynauiUSVSavQun/tr04m/DN32KuLImprmXrtcbviKSIXSGOQ
Y5OWuEv72vV7J3qoJb2rSB7UO+Hx0aKGQIs+iHueXLAoMzYSkYthMP9y7LRRo5US
l39+LPpcQ+AoxO7XXExu4+NUlZANBO7+uLV5i4yvdxu2NFrs3PqVjwvt85hBnDJn
lD8GM/Qlunza5zq7eb3h8Krm5rKZt9mfPmUZ6oZrzyF3v8QI6/mnDlkuh4WLCmqK
J73F7f7LOLmDi2O5fQPdnNPQ52sYuvKi/RZDceJ54w8aw6QxJ+7+DGxQDDDk1bln
xrGFVJOV5xECrOk2izuOWPbWjDOWHk+Qon8OWW1HegxlvpiILfMOYzA5eelL7AV6
dCGdmkzTkCMPVTMte4ncK7Q+xNmjkRdNJ3SzvAqkWEpNbnQPiAdjFhEGeTSGFzAI
uoW3+emottcP9qG7Fh/W8tsFss6IfsrGg9eGOEDnBmj3uQEBDn7qvp0GJAN3WBZ+
CDVejhkd4pjybVzZKRz7whkQ9DLWG9WJHRZ1FgtFuhxnf9UeOWhSlRXjK4gVx+rH
Ee/wTF0TPLcokh22ocQ1lXJ6tG35hlmlzbk=
-----END CERTIFICATE-----"));

            // Second built-in entry, typed IntermediateCA; the list order is CompanyRoot,
            // IntermediateCA, Responder, and Initialize writes the entries to storage in that
            // order.
            trustedPublicKeys.Add(new KeyValuePair<PublicKeyType, String>(PublicKeyType.IntermediateCA, @"-----BEGIN CERTIFICATE-----
MIIGazCCBFOgAwIBAgIKG5zniQAAAAABrzANBgkqhkiG9w0BAQsFADBMMRMwEQYK
CZImiZPyLGQBGRYDY29tMRkwFwYKCZImiZPyLGQBGRYJYnJhaW5sb29wMRowGAYD
VQQDExFCUkFJTkxPT1AgUm9vdCBDQTAeFw0xNjA3MTQxMzU4MzZaFw0yMjA3MTMx
MzU4MzZaMDMxCzAJBgNVBAYTAkRFMRUwEwYDVQQKEwxCcmFpbmxvb3AgQUcxDTAL
BgNVBAMTBENJU08wggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQCi6l+7
K/ttWdNZwJSd8qUyMFQHf7jzd8Y4MmRUFSeytAzhLbQRkM6XR457Abqea/yU6B0k
5pZ0dE89NNmTJhKeGZEb/ngMOd9tnEMHMRcqHszQRW/PkV65ToHjaGG08p5X/A3L
OUHsFS65XvYUgeBCQgTQ8lZzkBThmJ5OC9F/eHKa3nl+Kmr2ITVHtCZIYFATfEya
0Zse/zHUqm/O/1rvAxj6hDFAcCPV1bs1NVi3h8k5yf29OJnDxAeyoAhb6WT5wzfy
bbV9g0Ir7Jrl4nGhwwvretEMtPwkyQiKcP+7zzuPFquCUS1lP09cEJduscx2W6Sd
1vthlzB4FTTL8UGjAgMBAAGjggJmMIICYjA+BgkrBgEEAYI3FQcEMTAvBicrBgEE
AYI3FQiCqs58hIy+eoSpnTCHs6AHhrypQYFJh6qaWoOgrSMCAWQCAQYwEwYDVR0l
BAwwCgYIKwYBBQUHAwEwCwYDVR0PBAQDAgWgMBsGCSsGAQQBgjcVCgQOMAwwCgYI
KwYBBQUHAwEwHQYDVR0OBBYEFPDjP/9kIZD/TalekDBGzWuOS/hhMB8GA1UdIwQY
MBaAFIRf3sn2Jr8gOnDTCUzepCEJJH/rMIHUBgNVHR8EgcwwgckwgcaggcOggcCG
gb1sZGFwOi8vL0NOPUJSQUlOTE9PUCUyMFJvb3QlMjBDQSxDTj1NVUMtQ0EsQ049
Q0RQLENOPVB1YmxpYyUyMEtleSUyMFNlcnZpY2VzLENOPVNlcnZpY2VzLENOPUNv
bmZpZ3VyYXRpb24sREM9YnJhaW5sb29wLERDPWNvbT9jZXJ0aWZpY2F0ZVJldm9j
YXRpb25MaXN0P2Jhc2U/b2JqZWN0Q2xhc3M9Y1JMRGlzdHJpYnV0aW9uUG9pbnQw
gckGCCsGAQUFBwEBBIG8MIG5MIG2BggrBgEFBQcwAoaBqWxkYXA6Ly8vQ049QlJB
SU5MT09QJTIwUm9vdCUyMENBLENOPUFJQSxDTj1QdWJsaWMlMjBLZXklMjBTZXJ2
aWNlcyxDTj1TZXJ2aWNlcyxDTj1Db25maWd1cmF0aW9uLERDPWJyYWlubG9vcCxE
Qz1jb20/Y0FDZXJ0aWZpY2F0ZT9iYXNlP29iamVjdENsYXNzPWNlcnRpZmljYXRp
b25BdXRob3JpdHkwDQYJKoZIhvcNAQELBQADggIBAC/J6vtbTP1glzpajsvlsgO6
Nyh1WTKLUQKI4gDM/oX86O5YTfcsava6F+BPxzBWFULlKHprS/lMk+dpxC0vN11L
dqDERINrQHDbVt2qBYJ0Ouw3q9bMDNf94d1E7riFaZUYDRDLZ5u6n4qW0F+TiUAQ
Zi+3mJ4QcccsDMuzUnMHO8wtxQXFjE0isxCrADNvlnBFi/t5PwS+qtLWieQjFUGI
eXyS5G4d0jnWqfCgMCocI0Oa9B/7cVrYeEh+Z/9XbwHlILDEyxx7dV5heS9k/iqF
NGijADeh1g3yeLe0nSf5DcuirDpij1LV3MTTiF4LFdFEkNjjzw0RhPxIVe/sQDtW
0Di62fMg3uMcJM1ajtXd2dQU1n7mPE+5Ox16+pf9pOvu4lV+d/a7QxrwrDqlK6zd
EC4pzpJp1yRFN1YVvnP29deXATwulpD1XVjKIMhOLqFRAqW5QuXR+e4a5Yp142Rb
dr1QSxjuZvSR1mr3r6w1xXJX/Nf2QAicJKVyPYTnLCScZe+vFUgkxp9n+nUEFzUO
mTPQ4eKxmBle1dHF+TM6WVBRzA3q59+t3CxIEt5jn8oFEd6MDoOKVpo4YIll5O3u
1zgZy9K4H7Po2s0dGOLrzN/ZGYmEYB4dU0Dxvv0lfQB7jJQqJjnQGPpKL4QJF/yD
+r18TK+3gUiay5FdD8ZZ
-----END CERTIFICATE-----"));

            // Third and last entry, typed Responder; a further built-in key would need another
            // pair here, and it would only reach stores that are still empty when Initialize runs.
            trustedPublicKeys.Add(new KeyValuePair<PublicKeyType, String>(PublicKeyType.Responder, @"-----BEGIN CERTIFICATE-----
MIIGZTCCBE2gAwIBAgIKH8YTqwAAAAABsjANBgkqhkiG9w0BAQsFADBMMRMwEQYK
CZImiZPyLGQBGRYDY29tMRkwFwYKCZImiZPyLGQBGRYJYnJhaW5sb29wMRowGAYD
VQQDExFCUkFJTkxPT1AgUm9vdCBDQTAeFw0xNjA3MTgxMTU1NTdaFw0yMjA3MTcx
MTU1NTdaMC0xCzAJBgNVBAYTAkRFMQ4wDAYDVQQKEwVCTCBBRzEOMAwGA1UEAxMF
TEVHQUwwggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQDJTDA+98UgKz9P
4EWQnyqdo7+bpe9nEV87yoy0rZO3ZCGnkadfzY7GBbvgGUc0yFTi3QbdaP9PqToZ
ExCUsUAd3a+LJLQOTCKTcN1BAKkbHeAi7tnUKjstXTenTX4FZAF0eeZVX4qnR7au
qStyuFpofrEEIm84xlTkMemTSlBUR9eHg6C+S6lKKWbeWm2l3MQ4ud1p5QZH/CR3
C5bgz1uw6BOYNRp6pWw6qlh9FRwEiRJISXRFH28XvnDU/+kRtfOfetH+0ou+mmaV
wekKaZq+A2amuFwjz3Dy9kyNPeK1uHdE3a5epGdSTVOROiiTMaJnUPxXa2r14d1w
J3xdzFvvAgMBAAGjggJmMIICYjA+BgkrBgEEAYI3FQcEMTAvBicrBgEEAYI3FQiC
qs58hIy+eoSpnTCHs6AHhrypQYFJh6qaWoOgrSMCAWQCAQYwEwYDVR0lBAwwCgYI
KwYBBQUHAwEwCwYDVR0PBAQDAgWgMBsGCSsGAQQBgjcVCgQOMAwwCgYIKwYBBQUH
AwEwHQYDVR0OBBYEFCxBfQe8x+xetJwKo/0tvjyKG50hMB8GA1UdIwQYMBaAFIRf
3sn2Jr8gOnDTCUzepCEJJH/rMIHUBgNVHR8EgcwwgckwgcaggcOggcCGgb1sZGFw
Oi8vL0NOPUJSQUlOTE9PUCUyMFJvb3QlMjBDQSxDTj1NVUMtQ0EsQ049Q0RQLENO
PVB1YmxpYyUyMEtleSUyMFNlcnZpY2VzLENOPVNlcnZpY2VzLENOPUNvbmZpZ3Vy
YXRpb24sREM9YnJhaW5sb29wLERDPWNvbT9jZXJ0aWZpY2F0ZVJldm9jYXRpb25M
aXN0P2Jhc2U/b2JqZWN0Q2xhc3M9Y1JMRGlzdHJpYnV0aW9uUG9pbnQwgckGCCsG
AQUFBwEBBIG8MIG5MIG2BggrBgEFBQcwAoaBqWxkYXA6Ly8vQ049QlJBSU5MT09Q
JTIwUm9vdCUyMENBLENOPUFJQSxDTj1QdWJsaWMlMjBLZXklMjBTZXJ2aWNlcyxD
Tj1TZXJ2aWNlcyxDTj1Db25maWd1cmF0aW9uLERDPWJyYWlubG9vcCxEQz1jb20/
Y0FDZXJ0aWZpY2F0ZT9iYXNlP29iamVjdENsYXNzPWNlcnRpZmljYXRpb25BdXRo
b3JpdHkwDQYJKoZIhvcNAQELBQADggIBAKi2XGRHtd6mum2B5a38Sh//uI6q85vQ
T6UMlmmKTmHtBzY73D3uVFgNXijNwMzwW8xMxIOcZw6HUfS1y+tH7h8e2XTCVtZV
1R8ZuXlAPYADvG/tLqcHcN61WyyGXZpds1uS7brQDi+ZHO8RcZNUIsjmFXA9DLLL
ZWVNqlpMyULbnf/8xQ2fhJc4AIEJLVIzdfPCjG/XQvBmrzfzD6RkeXWJG4uJORtd
Wfg1c/aLavfwiM8FTCBICGB4YB4HmXY9ZxlST96NEEG6+VAZfDI1vYDn8nWIP/Cx
cGRYIByE8QnbyHK+MZU9Iu9QkD5cF9lQYSP+7W0vowHw85hcAkJnTowxcPyYZSaq
+WWQLbd+z+18bNbzo6M42OSCl4nEZ2HKbN6RD9dJNKkvh/Unhs8CAS6dqDRI1p4D
F65Y0+g4Uf1FgtE7fdBXiRRIfeFCGoKrAa8K78HTWNE48bYlucc9FF+FXTAYjYTt
YyyS5NF/Fn1kK2kiEd1pnvY4hEbMm92yHL3xxNM3pgYK5/q0E7Ap/SttmpsF6vTR
fMYm4dL8HOKft6xzH5lYThYpg28XCmEvoLsAP+PYoeWLubHdFh/wQ+4vg0cg/hUJ
C1fdOQcP3EnLx2rRUnBrF80M0tlHBeyKDhFuKBXT5zlAFI5MtIpyQs2PsEg5GJHk
6uklqZ26uXj/
-----END CERTIFICATE-----"));
    
            // Returned as an IEnumerable holding three entries in total.
            return trustedPublicKeys;
        }

        /// <summary>
        /// Initializes the local public key storage with all public keys needed for the initial communication with the server
        /// </summary>
        public void Initialize(ITrustedPublicKeyStorageService trustedPublicKeyStorageService)
        {
            // Seeding is all-or-nothing: if storage already holds any trusted entity, none of the
            // built-in entries are written, even ones missing from it, so a store populated
            // earlier is neither overwritten nor extended by this branch.
            if (!trustedPublicKeyStorageService.GetTrustedEntities().Any())
            {
                // TrustedPublicKeys is called only when seeding, and it builds its list fresh each
                // time.
                foreach (var trustedPublicKey in TrustedPublicKeys())
                {
                    // Each built-in pair becomes a new TrustedEntity with only PublicKeyType and
                    // PublicKey set; any other TrustedEntity properties keep their defaults.
                    trustedPublicKeyStorageService.SetTrustedEntity(new TrustedEntity
                    {
                        PublicKeyType = trustedPublicKey.Key,
                        PublicKey = trustedPublicKey.Value
                    });
                }
            }

            // Runs after the seeding branch on every call, including when storage was already
            // populated, so compromised keys are applied to both fresh and existing stores.
            foreach (var compromisedPublicKey in _compromisedPublicKeys)
            {
                // Keys are passed through unchanged on every call, so handling of a key that was
                // already recorded is left to SetCompromisedPublicKey.
                trustedPublicKeyStorageService.SetCompromisedPublicKey(compromisedPublicKey);
            }
        }
    }
}

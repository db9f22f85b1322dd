/*
 * Plain settings object that MotochoAppConfig reads from and writes to XML.
 */
namespace PelreLio.Motocho.Win.App
{
    public class MotochoAppConfigProperties
    {
        public bool IsLanpack { get; set; }

        public string SerialNumber { get; set; }
    }
}

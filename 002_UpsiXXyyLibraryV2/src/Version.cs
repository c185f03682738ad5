using System.Linq;

namespace UpsiXXyyLibraryV2
{
    /// <summary>
    /// A firmware version as major and minor number, read from the device's text such as "2.5".
    /// </summary>
    public class Version
    {
        public int Major { get; set; }
        public int Minor { get; set; }

        /// <summary>
        /// Takes the digits before and after the first dot; what does not parse reads as 0.
        /// </summary>
        public void SetVersionFromString(string version)
        {
            string[] parts = (version ?? string.Empty).Split('.');
            Major = ParseDigits(parts[0]);
            Minor = parts.Length > 1 ? ParseDigits(parts[1]) : 0;
        }

        private static int ParseDigits(string text)
        {
            int.TryParse(new string(text.Where(char.IsDigit).ToArray()), out int value);
            return value;
        }
    }
}

/*
 * Turns text into an uppercase hex string by XOR-ing each ASCII byte with the repeating bytes of a
 * fixed key. The output has two hex digits per input byte, so "abc" becomes six characters.
 */
using System.Linq;
using System.Text;

namespace Velralio.Services
{
    public static class SimpleCrypt
    {
        private const string Secret = "YOUR_SECRET"; // غيّرها إلى أي عبارة خاصة بك

        public static string Encrypt(string text)
        {
            // Encoding.ASCII replaces any non-ASCII character with '?' before the XOR.
            byte[] data = Encoding.ASCII.GetBytes(text);
            byte[] key = Encoding.ASCII.GetBytes(Secret);
            var sb = new StringBuilder(data.Length * 2);

            for (int i = 0; i < data.Length; i++)
            {
                byte cipher = (byte)(data[i] ^ key[i % key.Length]);
                sb.Append(cipher.ToString("X2")); // تحويل إلى Hex
            }

            return sb.ToString();
        }
    }
}

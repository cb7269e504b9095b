using System;

namespace time.track.utils
{
    /// <summary>
    /// Fingerprint templates: the type id stored with a record, and templates joined into one block
    /// (a Suprema finger pair, pairs one after the other).
    /// </summary>
    public static class TemplateHelper
    {
        /// <summary>
        /// The type id of a stored fingerprint (as FingerPrints.GetFPrintType reads it): Anviz or ZK.
        /// </summary>
        public static string GetFingerPrintTypeId(bool anviz)
        {
            return anviz ? "ID002" : "ID001";
        }

        /// <summary>
        /// A Suprema finger pair: the first template followed by the second (none when it is empty).
        /// </summary>
        public static byte[] JoinFingerPrintTemplatesSuprema(byte[] first, byte[] second)
        {
            return JoinFingerPrintTemplates(first, second, new byte[0]);
        }

        /// <summary>
        /// Two templates with the separator between them.
        /// </summary>
        public static byte[] JoinFingerPrintTemplates(byte[] first, byte[] second, byte[] separator)
        {
            first = first ?? new byte[0];
            second = second ?? new byte[0];
            if (second.Length == 0)
                separator = new byte[0];
            byte[] joined = new byte[first.Length + separator.Length + second.Length];
            Array.Copy(first, 0, joined, 0, first.Length);
            Array.Copy(separator, 0, joined, first.Length, separator.Length);
            Array.Copy(second, 0, joined, first.Length + separator.Length, second.Length);
            return joined;
        }
    }
}

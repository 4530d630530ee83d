/*
 * Wraps AES in GCM mode from BouncyCastle in static helpers that each encrypt or decrypt one
 * message in a single call. Encrypt methods draw a fresh random nonce from SecureRandom, encrypt
 * and authenticate the plaintext under the given key, and return Base64 of the nonce followed by
 * the ciphertext and tag. Decrypt methods Base64-decode their input, split off a fixed-length
 * leading nonce, and decrypt and verify with a 128-bit tag, so they accept only payloads laid out
 * that way with their own nonce length. The helpers differ only in nonce length, tag size and log
 * prefix. No state is shared between calls; each call builds its own cipher, and failures are
 * caught, logged through DebugLogger and turned into string.Empty for encryption or null for
 * decryption.
 */
using OPS.Obfuscator.Attribute;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;

namespace AdSdk
{

    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public static class GcmCipherHelper
    {
        /// <summary>
        /// Encrypts with a 12-byte nonce and a 128-bit tag. Example: a 20-byte plaintext gives 20 +
        /// 16 = 36 cipher bytes, 48 bytes with the nonce, and 64 Base64 characters. An empty
        /// plaintext still yields 28 bytes holding only the nonce and tag.
        /// </summary>
        public static string EncryptGcmTag128(byte[] key, byte[] plainText)
        {
            try
            {
                // A new random nonce on each call keeps two encryptions under the same key from
                // reusing GCM's counter stream. The nonce is not secret and travels in the clear
                // at the front of the result.
                byte[] array = new byte[12];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                // AesEngine takes only 16, 24 or 32-byte keys, and any other length makes Init
                // throw, which ends in the catch below. The 128 is the tag size in bits.
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                // When encrypting, GetOutputSize returns the plaintext length plus the 16-byte
                // tag, so this buffer holds exactly the ciphertext and tag.
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                // GCM may buffer a partial block, so ProcessBytes reports how many bytes it wrote.
                // That count is the offset where DoFinal writes the rest of the ciphertext and
                // appends the tag. Starting DoFinal at 0 would overwrite earlier output.
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                // The nonce is placed first because the decrypt helpers read it from the leading
                // bytes of the decoded input.
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                // A null plainText or a bad key length lands here. A successful result is never
                // empty, since it always holds at least the nonce and tag, so callers can treat
                // string.Empty as the failure signal.
                DebugLogger.LogErrorText(Localization.Strings2.gRflFSvE() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reverses the 12-byte-nonce, 128-bit-tag layout. It takes decoded bytes 0 to 11 as the
        /// nonce and the rest as ciphertext plus tag. Example: 48 decoded bytes split into 12 and
        /// 36, giving 36 - 16 = 20 bytes of plaintext.
        /// </summary>
        public static byte[] DecryptGcmTag33(byte[] key, string cipherText)
        {
            // num sizes the nonce, while the literal 12 below sizes the remainder, so the two must
            // stay equal or the split no longer covers the input exactly.
            int num = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[num];
                // Decoded data shorter than 12 bytes gives a negative array size. That throws, and
                // the method returns null.
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                // false selects decryption. The key and nonce must match the ones used to encrypt,
                // or the tag check in DoFinal fails.
                gcmBlockCipher.Init(false, aeadParameters);
                // When decrypting, GetOutputSize subtracts the 16-byte tag, so the buffer is
                // exactly the plaintext length and no trimming is needed.
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num2 = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                // DoFinal compares the computed tag with the received one. It throws
                // InvalidCipherTextException on a mismatch or when the data is shorter than the
                // tag, so array4 is returned only after the tag has been verified.
                gcmBlockCipher.DoFinal(array4, num2);
                return array4;
            }
            catch (Exception ex)
            {
                // A null or non-Base64 cipherText also ends here through FromBase64String. Callers
                // must check for null before using the result.
                DebugLogger.LogErrorText(Localization.Strings2.cik() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Encrypts with a 28-byte nonce and only a 4-byte tag. Example: a 10-byte plaintext gives
        /// 14 cipher bytes, 42 bytes with the nonce, and 56 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag32Nonce28(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[28];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                // The 32 is the tag length in bits. BouncyCastle's GCM accepts 32 to 128 in steps
                // of 8, so GetOutputSize adds 4 bytes here rather than 16. GCM hashes nonces that
                // are not 12 bytes long into its starting counter, so 28 bytes is accepted.
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 32, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.gRflFSvE() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts data whose first 66 decoded bytes are the nonce, with a 128-bit tag. At least
        /// 66 + 16 = 82 decoded bytes are needed for DoFinal to succeed. Example: 100 bytes leave
        /// 34, which gives 18 plaintext bytes.
        /// </summary>
        public static byte[] DecryptGcmTag49(byte[] key, string cipherText)
        {
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                // The 66 here and the 66 on the next line form one split point. Changing only one
                // of them misaligns the nonce and ciphertext boundary.
                byte[] array2 = new byte[66];
                byte[] array3 = new byte[array.Length - 66];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                // A 66-byte nonce goes through GCM's hashing path to derive the starting counter,
                // so only the exact bytes written at encryption time reproduce it.
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, num);
                return array4;
            }
            catch (Exception ex)
            {
                // Null, malformed Base64, short input or a failed tag check all return null after
                // logging.
                DebugLogger.LogErrorText(Localization.Strings2.cil() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Encrypts with a 60-byte nonce and a 128-bit tag. Example: a 5-byte plaintext gives 21
        /// cipher bytes, 81 bytes in total, and 108 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag53(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[60];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                // The log prefix is S7DUWvO5, shared with the other encrypt helpers that use it.
                // The result is string.Empty.
                DebugLogger.LogErrorText(Localization.Strings2.S7DUWvO5() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts data with a 57-byte leading nonce and a 128-bit tag. At least 73 decoded bytes
        /// are required. Example: 80 bytes leave 23, which gives 7 plaintext bytes.
        /// </summary>
        public static byte[] DecryptGcmTag69(byte[] key, string cipherText)
        {
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[57];
                // The literal 57 must equal the nonce array size above so the two copies together
                // cover the whole input.
                byte[] array3 = new byte[array.Length - 57];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int length = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, length);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.cil() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Uses the same 12-byte nonce and 128-bit tag layout as EncryptGcmTag128, so that helper's
        /// output with the same key decrypts here. Example: 28 decoded bytes produce an empty
        /// plaintext array, not null.
        /// </summary>
        public static byte[] DecryptGcmTag9(byte[] key, string cipherText)
        {
            int num = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[num];
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int length = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                // The tag is checked here, before the array is returned. Wrong key, altered bytes
                // or a truncated payload all throw into the catch.
                gcmBlockCipher.DoFinal(array4, length);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.cil() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Decrypts the 12-byte-nonce, 128-bit-tag layout, like DecryptGcmTag9. It differs only in
        /// logging its failures with the Kyu5L2W8 prefix.
        /// </summary>
        public static byte[] DecryptGcmTag60(byte[] key, string cipherText)
        {
            int num = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[num];
                // A decoded length between 12 and 27 passes this line but leaves less than a full
                // tag. DoFinal then throws, and the method returns null.
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num2 = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, num2);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.Kyu5L2W8() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Encrypts with a 41-byte nonce and a 128-bit tag. Example: a 16-byte plaintext gives 32
        /// cipher bytes, 73 bytes in total, and 100 Base64 characters ending in two padding signs.
        /// </summary>
        public static string EncryptGcmTag16(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[41];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                // Failures here use the KlY8V2bO prefix and return string.Empty, the same as
                // several other encrypt helpers.
                DebugLogger.LogErrorText(Localization.Strings2.KlY8V2bO() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts data with a 65-byte leading nonce and a 128-bit tag. At least 81 decoded bytes
        /// are needed. Example: 90 bytes leave 25, which gives 9 plaintext bytes.
        /// </summary>
        public static byte[] DecryptGcmTag87(byte[] key, string cipherText)
        {
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[65];
                // The literal 65 must match the nonce array size above. If the input is shorter
                // than 65 bytes, this line throws.
                byte[] array3 = new byte[array.Length - 65];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, num);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.cil() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Encrypts with a 48-byte nonce and a 128-bit tag. Example: a 32-byte plaintext gives 48
        /// cipher bytes, 96 bytes in total, and 128 Base64 characters with no padding.
        /// </summary>
        public static string EncryptGcmTag81(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[48];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.KlY8V2bO() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Produces the same 12-byte-nonce, 128-bit-tag layout as EncryptGcmTag128, so any of the
        /// 12-byte decrypt helpers here can read its output with the same key.
        /// </summary>
        public static string EncryptGcmTag49(byte[] key, byte[] plainText)
        {
            int num = 12;
            try
            {
                // num is the only place the nonce length is set in this method. The copy offsets
                // below follow from array.Length, so changing num changes the layout on its own.
                byte[] array = new byte[num];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.KlY8V2bO() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts the 12-byte-nonce, 128-bit-tag layout, splitting by nonceLength and the literal
        /// 12, which must agree.
        /// </summary>
        public static byte[] DecryptGcmTag26(byte[] key, string cipherText)
        {
            int nonceLength = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[nonceLength];
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                // The return value of DoFinal is not needed because GetOutputSize already sized
                // array4 to the exact plaintext length.
                gcmBlockCipher.DoFinal(array4, num);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.Kyu5L2W8() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Decrypts the 12-byte-nonce, 128-bit-tag layout. Both the nonce size and the remainder
        /// use the literal 12 directly.
        /// </summary>
        public static byte[] DecryptGcmTag128(byte[] key, string cipherText)
        {
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[12];
                // Example: 64 decoded bytes give 52 bytes of ciphertext plus tag, and so 36 bytes
                // of plaintext.
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, num);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.Kyu5L2W8() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same layout and failure handling as DecryptGcmTag26. Null is returned after logging with
        /// the Kyu5L2W8 prefix.
        /// </summary>
        public static byte[] DecryptGcmTag38(byte[] key, string cipherText)
        {
            int nonceLength = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[nonceLength];
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, num);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.Kyu5L2W8() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Encrypts with an 80-byte nonce and a 128-bit tag. Example: an empty plaintext gives 16
        /// cipher bytes, 96 bytes in total, and 128 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag18(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[80];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.S7DUWvO5() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts the 12-byte-nonce, 128-bit-tag layout and logs failures with the cil prefix
        /// before returning null.
        /// </summary>
        public static byte[] DecryptGcmTag19(byte[] key, string cipherText)
        {
            int num = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[num];
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num2 = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, num2);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.cil() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Decrypts data with a 93-byte leading nonce and a 128-bit tag. At least 109 decoded bytes
        /// are needed. Example: 120 bytes leave 27, which gives 11 plaintext bytes.
        /// </summary>
        public static byte[] DecryptGcmTag42(byte[] key, string cipherText)
        {
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[93];
                // The literal 93 must match the nonce size on the line above, because together
                // they define where the ciphertext starts.
                byte[] array3 = new byte[array.Length - 93];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int num = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, num);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.Kyu5L2W8() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Produces the 12-byte-nonce, 128-bit-tag layout. Example: a 3-byte plaintext gives 19
        /// cipher bytes, 31 bytes in total, and 44 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag74(byte[] key, byte[] plainText)
        {
            int num = 12;
            try
            {
                byte[] array = new byte[num];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.KlY8V2bO() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same layout as EncryptGcmTag74, with a fresh nonce drawn on every call, so encrypting
        /// the same plaintext twice gives different results.
        /// </summary>
        public static string EncryptGcmTag11(byte[] key, byte[] plainText)
        {
            int num = 12;
            try
            {
                byte[] array = new byte[num];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.KlY8V2bO() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts with an 83-byte nonce and a 128-bit tag. Example: a 1-byte plaintext gives 17
        /// cipher bytes, 100 bytes in total, and 136 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag76(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[83];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.gRflFSvE() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts with a 25-byte nonce and a 64-bit tag. Example: an 8-byte plaintext gives 8 + 8
        /// = 16 cipher bytes, 41 bytes in total, and 56 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag64(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[25];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                // The 64 is in bits, so only 8 tag bytes are appended. A reader of this output
                // must use the same tag size to split and verify it.
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 64, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.S7DUWvO5() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts with a 64-byte nonce, set through num, and a 4-byte tag. Example: a 12-byte
        /// plaintext gives 16 cipher bytes, 80 bytes in total, and 108 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag32Nonce64(byte[] key, byte[] plainText)
        {
            int num = 64;
            try
            {
                byte[] array = new byte[num];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                // The 32-bit tag makes GetOutputSize add just 4 bytes to the plaintext length.
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 32, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.gRflFSvE() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts with a 31-byte nonce and a 128-bit tag. Example: a 1-byte plaintext gives 17
        /// cipher bytes, 48 bytes in total, and 64 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag39(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[31];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.gRflFSvE() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Encrypts with an 89-byte nonce and a 56-bit tag. Example: a 4-byte plaintext gives 4 + 7
        /// = 11 cipher bytes, 100 bytes in total, and 136 Base64 characters.
        /// </summary>
        public static string EncryptGcmTag56(byte[] key, byte[] plainText)
        {
            try
            {
                byte[] array = new byte[89];
                new SecureRandom().NextBytes(array);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                // 56 is a multiple of 8 within BouncyCastle's accepted tag range of 32 to 128, so
                // the cipher appends a 7-byte tag.
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 56, array);
                gcmBlockCipher.Init(true, aeadParameters);
                byte[] array2 = new byte[gcmBlockCipher.GetOutputSize(plainText.Length)];
                int length = gcmBlockCipher.ProcessBytes(plainText, 0, plainText.Length, array2, 0);
                gcmBlockCipher.DoFinal(array2, length);
                byte[] array3 = new byte[array.Length + array2.Length];
                System.Buffer.BlockCopy(array, 0, array3, 0, array.Length);
                System.Buffer.BlockCopy(array2, 0, array3, array.Length, array2.Length);
                return Convert.ToBase64String(array3);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.S7DUWvO5() + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts the 12-byte-nonce, 128-bit-tag layout and logs failures with the R5fbCjhf
        /// prefix before returning null.
        /// </summary>
        public static byte[] DecryptGcmTag57(byte[] key, string cipherText)
        {
            int num = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[num];
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int length = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, length);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.R5fbCjhf() + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Identical to DecryptGcmTag57, including its log prefix. Input shorter than 28 decoded
        /// bytes, or with a tag that does not verify, returns null.
        /// </summary>
        public static byte[] DecryptGcmTag59(byte[] key, string cipherText)
        {
            int num = 12;
            try
            {
                byte[] array = Convert.FromBase64String(cipherText);
                byte[] array2 = new byte[num];
                byte[] array3 = new byte[array.Length - 12];
                System.Buffer.BlockCopy(array, 0, array2, 0, array2.Length);
                System.Buffer.BlockCopy(array, array2.Length, array3, 0, array3.Length);
                GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
                AeadParameters aeadParameters = new AeadParameters(new KeyParameter(key), 128, array2);
                gcmBlockCipher.Init(false, aeadParameters);
                byte[] array4 = new byte[gcmBlockCipher.GetOutputSize(array3.Length)];
                int length = gcmBlockCipher.ProcessBytes(array3, 0, array3.Length, array4, 0);
                gcmBlockCipher.DoFinal(array4, length);
                return array4;
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.R5fbCjhf() + ex.Message);
                return null;
            }
        }
    }
}

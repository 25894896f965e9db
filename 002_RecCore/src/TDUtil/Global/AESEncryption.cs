/*
 * Encrypts and decrypts strings and XML elements with AES, deriving the key from any key string by
 * SHA-256. EncryptString and DecryptString are a pair: the first writes a random IV ahead of the
 * ciphertext and Base64-encodes both, and the second splits them apart again. XmlElementEncrypt
 * and XmlElementDecrypt are a separate pair that swap an element in place for an EncryptedData
 * element and back. The key is never stored, so both sides of each pair need the same key string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace TDUtil.Global
{
    /// <summary>
    /// AES暗号化クラス（文字列、およびXML要素の暗号化／復号化）
    /// 鍵は鍵文字列のSHA-256（256bit）、IVは暗号文の先頭に付加する。
    /// </summary>
    public class AESEncryption
    {
        /// <summary>鍵文字列から256bitの鍵を作成する</summary>
        protected virtual byte[] CreateKey(string key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                // A null key is hashed as an empty string; SHA-256 always gives 32 bytes, which
                // sets AES to a 256-bit key.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
            }
        }

        /// <summary>文字列を暗号化し、Base64文字列（IV＋暗号文）を返す</summary>
        public virtual bool EncryptString(string text, string key, ref string result)
        {
            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Key = CreateKey(key);
                    // A new random IV per call means the same text and key give a different result
                    // each time.
                    aes.GenerateIV();
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The IV goes into the stream first, 16 bytes for the 128-bit AES block,
                        // so DecryptString can read it back from the front.
                        ms.Write(aes.IV, 0, aes.IV.Length);
                        using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                            cs.Write(plain, 0, plain.Length);
                        }
                        // ToArray runs only after the CryptoStream using block ends, because
                        // disposing it writes the final padded block; for a 5-byte text the array
                        // is 16 IV bytes plus 16 cipher bytes, 32 bytes, giving 44 Base64
                        // characters.
                        result = Convert.ToBase64String(ms.ToArray());
                    }
                }
                return true;
            }
            catch
            {
                // Any exception returns false and leaves result as the caller passed it, because
                // result is assigned only once every step has succeeded.
                return false;
            }
        }

        /// <summary>EncryptStringで暗号化した文字列を復号化する</summary>
        public virtual bool DecryptString(string text, string key, ref string result)
        {
            try
            {
                // Text that is not valid Base64 throws here, and the method returns false.
                byte[] data = Convert.FromBase64String(text);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = CreateKey(key);
                    byte[] iv = new byte[aes.BlockSize / 8];
                    // Input shorter than one block makes Array.Copy throw, which also ends in
                    // false.
                    Array.Copy(data, iv, iv.Length);
                    aes.IV = iv;
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                    {
                        // Decrypts everything after the IV; with a wrong key the padding check
                        // usually fails, which throws and returns false.
                        byte[] plain = dec.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                        result = Encoding.UTF8.GetString(plain);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>XML文書の指定要素をEncryptedData要素（AES-256）に置き換える</summary>
        public virtual void XmlElementEncrypt(XmlDocument doc, string elementName, string key)
        {
            // Only the first element with that tag name is processed; the XML methods have no try,
            // so exceptions reach the caller.
            XmlElement element = (XmlElement)doc.GetElementsByTagName(elementName)[0];
            using (Aes aes = Aes.Create())
            {
                aes.Key = CreateKey(key);
                EncryptedXml eXml = new EncryptedXml();
                EncryptedData edElement = new EncryptedData();
                edElement.Type = EncryptedXml.XmlEncElementUrl;
                edElement.EncryptionMethod = new EncryptionMethod(EncryptedXml.XmlEncAES256Url);
                // The false argument encrypts the whole element, tags included, and the matching
                // false in ReplaceElement puts the EncryptedData where the element itself stood.
                edElement.CipherData.CipherValue = eXml.EncryptData(element, aes, false);
                EncryptedXml.ReplaceElement(element, edElement, false);
            }
        }

        /// <summary>XML文書の指定要素（EncryptedData）を復号化して元の要素に戻す</summary>
        public virtual void XmlElementDecrypt(XmlDocument doc, string elementName, string key)
        {
            XmlElement element = (XmlElement)doc.GetElementsByTagName(elementName)[0];
            EncryptedData edElement = new EncryptedData();
            edElement.LoadXml(element);
            using (Aes aes = Aes.Create())
            {
                aes.Key = CreateKey(key);
                EncryptedXml eXml = new EncryptedXml();
                // DecryptData reads the IV that EncryptData stored with the cipher value, and
                // ReplaceData parses the plain bytes back into the document in place of the
                // EncryptedData element.
                eXml.ReplaceData(element, eXml.DecryptData(edElement, aes));
            }
        }
    }
}

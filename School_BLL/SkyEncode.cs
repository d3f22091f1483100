/*
 * Encrypts password strings with DES and returns the ciphertext as Base64, and turns such Base64
 * back into the original text. Encode writes through a StreamWriter into an encrypting
 * CryptoStream over a MemoryStream. Decode reads a decrypting CryptoStream over the decoded bytes
 * through a StreamReader. Both build the key and IV the same way and use Encoding.Default for the
 * text, so a value round-trips only with the same key bytes and the same default encoding on both
 * sides.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;


namespace School_BLL
{
    public class SkyEncode
    {
        /// <summary>
        /// The writer Flush must come before FlushFinalBlock, because the writer keeps characters
        /// in its own buffer and FlushFinalBlock pads and encrypts the last partial 8-byte block.
        /// GetBuffer can be longer than the data, so only Length bytes are encoded. Length is read
        /// before Close because it throws on a closed MemoryStream.
        /// </summary>
        public static string Encode(string sPassword) { 
            //加密後的密碼
            string encryptPassword = "";
            //宣告一個MemoryStream來儲存編碼後的字串
            MemoryStream objMemoryStream = new MemoryStream();
            //宣告一個DES的加密服務提供者
            DES objDES = new DESCryptoServiceProvider();
            //指定金鑰及初始向量
            byte[] bytesKey = Encoding.Default.GetBytes("CHANGEME");
            // DES needs an 8-byte key and an 8-byte IV, and CreateEncryptor throws if these bytes
            // have another length. Decode must build the same bytes.
            byte[] bytesIV = Encoding.Default.GetBytes("CHANGEME");
            //利用CryptoStream結合MemoryStream與DES來進行加密
            //傳入DES加密(Encrypt)物件所需要的參數:
            //1.MemoryStream 物件(objMemoryStream)
            //2.使用兩組參數(金鑰,IV),指定產生加密金鑰的物件(objDES)的方法並傳入兩個參數
            //3.需要對objMemoryStream做的動作：只做寫入的動作
            CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objDES.CreateEncryptor(bytesKey, bytesIV),
            CryptoStreamMode.Write);
            //StreamWriter來把字串寫入MemoryStream 中
            //傳入兩個參數：
            //1.將要寫入的objCryptoStream物件
            //2.指定使用的字集編碼
            StreamWriter objStreamWriter = new StreamWriter(objCryptoStream, System.Text.Encoding.Default);
            //將要被加密的密碼字串寫入objMemoryStream。
            objStreamWriter.Write(sPassword);
            //將objMemoryStream 中暫存區的任何資料，寫入物件中
            objStreamWriter.Flush();
            //FlushFinalBlock 讓 CryptoStream（objCryptoStream）把 buffer 中的資料寫入objMemoryStream
            objCryptoStream.FlushFinalBlock();
            //透過GetBuffer 方法取得編碼完畢的資料後，轉換成一個Base64 字串傳回
            encryptPassword = Convert.ToBase64String(objMemoryStream.GetBuffer(), 0, (int)objMemoryStream.Length);
            //關閉objStreamWriter物件
            objStreamWriter.Close();
            //回傳加密後的字串
            return encryptPassword;
        }
         //解密
        public static string Decode(string strEncodedPwd)
        {
             //解密後的密碼
            string decryptPassword = "";

            //宣告和編碼同樣的方法
            byte[] bytesKey = Encoding.Default.GetBytes("CHANGEME");
            byte[] bytesIV = Encoding.Default.GetBytes("CHANGEME");
            // Invalid Base64 makes FromBase64String throw FormatException, and a wrong key or
            // damaged data throws CryptographicException during ReadToEnd. Closing the reader also
            // closes the streams beneath it.
            DES objDES = new DESCryptoServiceProvider();
   
            //利用加密的字串做為參數，用於建構以Base64陣列為基礎的MemoryStream物件 
            MemoryStream objMemoryStream = new MemoryStream(Convert.FromBase64String(strEncodedPwd));
            //利用CryptoStream 搭配 MemoryStream 以及DES 來進行解密的動作
            CryptoStream objCryptoStream = new CryptoStream(objMemoryStream, objDES.CreateDecryptor(bytesKey, bytesIV),
            CryptoStreamMode.Read);
            //使用StreamReader 來從memory stream 讀取字串
            StreamReader objStreamReader = new StreamReader(objCryptoStream, System.Text.Encoding.Default);
            //只需要呼叫 ReadToEnd 方法以取得結果
            decryptPassword = objStreamReader.ReadToEnd();
            //關閉控制項
            objStreamReader.Close();
            //回傳解密後的字串
            return decryptPassword;
        }
    }
}

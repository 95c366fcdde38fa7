/*
 * Turns a string into Base64 ciphertext and back with Rijndael in ECB mode and PKCS7 padding,
 * keyed by the UTF-8 bytes of cKey; both methods build identical cipher settings on each call, so
 * they round-trip only while these match.
 */
using UnityEngine;

using System;
using System.Text;
using System.Security.Cryptography;

public class Encrypt
{
    private string cKey = "REPLACE_WITH_KEY";
    
    public Encrypt ()
    {
    }
    
    public string EncryptString(string toEncrypt ) 
    {
        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(cKey);
        byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

        // Set up the encryption objects
        RijndaelManaged rDel = new RijndaelManaged();
        // Setting Key throws unless cKey encodes to 16, 24 or 32 UTF-8 bytes.
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;
        ICryptoTransform cTransform = rDel.CreateEncryptor();
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

        // Return the encrypted data into unreadable string format
        return Convert.ToBase64String(resultArray, 0, resultArray.Length);

    }
    
    public string DecryptString(string toDecrypt) {

        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(cKey);
        // Input that isn't valid Base64 throws FormatException here.
        byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);

        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;
       
        ICryptoTransform cTransform = rDel.CreateDecryptor();

        // A mismatched key or damaged ciphertext usually fails the padding check and throws
        // CryptographicException.
        byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

        return UTF8Encoding.UTF8.GetString(resultArray );

    }

}

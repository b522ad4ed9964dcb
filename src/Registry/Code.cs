/*
 * Provides reversible string transforms that share no state except the Keys array. One pair runs
 * DES and encodes the result as Base64, using a caller key and Keys as the IV. Encrypt and Decrypt
 * shift characters and move one character to the other end. XCEncrypt and XCDecrypt shift, reorder
 * and pad characters. The shift-based methods use IsChar to pick ASCII digits and letters and
 * rotate them by three within their own group, so each encrypt method round-trips only through its
 * own matching decrypt.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Serialization;

namespace Registry
{
    class Code
    {
        #region 加密解密
        /// <summary>
        /// Serves as the IV for both EncryptDES and DecryptDES, so changing it stops existing
        /// ciphertext from decrypting.
        /// </summary>
        private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        /// <summary>
        /// Returns Base64 of the DES-encrypted UTF-8 bytes. On any exception it returns the input
        /// unchanged, so callers cannot tell plain text from ciphertext by the result alone.
        /// </summary>
        public static string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                // Only the first eight key characters count. A shorter key makes Substring throw,
                // and non-ASCII characters yield more than eight bytes, which DES rejects; both
                // cases fall through to the catch.
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Writes the padded final block; without it the last partial block would be
                // missing from mStream.
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                return encryptString;
            }

        }

        /// <summary>
        /// Reverses EncryptDES given the same first eight key characters, and returns the input
        /// unchanged on any failure.
        /// </summary>
        public static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // Non-Base64 input throws here, so plain text passes through DecryptDES as is.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());

            }
            catch
            {
                return decryptString;
            }

        }

        /// <summary>
        /// Shifts every character except the last, then puts that last, unshifted character in
        /// front. For example, "ab9z" becomes "z" + "de2" = "zde2".
        /// </summary>
        public static string Encrypt(string strInput)
        {

            if (strInput == "")
            {
                return "";
            }
            string temp, temp1, temp2;
            int j = strInput.Length;
            // temp holds all but the last character, and temp1 holds only the last one.
            temp = strInput.Remove(j - 1, 1);
            temp1 = strInput.Remove(0, j - 1);
            char[] sInputB = temp.ToCharArray();
            for (int i = 0; i < temp.Length; i++)
            {

                if (IsChar(sInputB[i]) == false)
                {
                    sInputB[i] = (char)(sInputB[i]);
                }
                else
                {
                    int k1 = (int)(sInputB[i]) + 3;
                    // Wraps within each group: '8' (56) gives 59, then 49 '1'; 'Z' (90) gives 93,
                    // then 67 'C'; 'x' (120) gives 123, then 97 'a'.
                    if (k1 > 57 && k1 < 65)
                    {
                        sInputB[i] = Convert.ToChar(k1 - 10);
                    }
                    else if (k1 > 90 && k1 < 97)
                    {
                        sInputB[i] = Convert.ToChar(k1 - 26);
                    }
                    else if (k1 > 122)
                    {
                        sInputB[i] = Convert.ToChar(k1 - 26);
                    }
                    else
                    {
                        sInputB[i] = Convert.ToChar(k1);
                    }
                }
            }
            temp = "";
            for (int i = 0; i < sInputB.Length; i++)
            {

                temp += sInputB[i];
            }

            temp2 = temp1 + temp;
            return temp2;
        }

        /// <summary>
        /// True only for ASCII '0'-'9', 'a'-'z' and 'A'-'Z'; these are the characters the shift
        /// methods rotate.
        /// </summary>
        public static bool IsChar(char c)
        {
            bool f = false;
            int j1 = (int)(c);
            if (j1 >= 48 && j1 <= 57)
            {
                f = true;
            }
            if (j1 >= 97 && j1 <= 122)
            {
                f = true;
            }
            if (j1 >= 65 && j1 <= 90)
            {
                f = true;
            }
            return f;
        }

        /// <summary>
        /// Inverse of Encrypt: the first character goes back to the end unshifted, and the rest are
        /// shifted back by three. "zde2" returns "ab9z".
        /// </summary>
        public static string Decrypt(string strInput)
        {

            if (strInput == "")
            {
                return "";
            }
            string temp, temp1, temp2;
            int j = strInput.Length;
            // temp1 keeps only the first character, and temp drops it.
            temp1 = strInput.Remove(1, j - 1);
            temp = strInput.Remove(0, 1);

            char[] sInputB = temp.ToCharArray();
            for (int i = 0; i < temp.Length; i++)
            {

                if (IsChar(sInputB[i]) == false)
                {
                    sInputB[i] = (char)(sInputB[i]);
                }
                else
                {
                    // Undoes the wrap: '0' (48) gives 45, then 55 '7', matching Encrypt's '7' to
                    // '0'; 'A' gives 62, then 88 'X'; 'a' gives 94, then 120 'x'.
                    int k1 = (int)(sInputB[i]) - 3;
                    if (k1 > 44 && k1 < 48)
                    {
                        sInputB[i] = Convert.ToChar(k1 + 10);
                    }
                    else if (k1 > 61 && k1 < 65)
                    {
                        sInputB[i] = Convert.ToChar(k1 + 26);
                    }
                    else if (k1 > 93 && k1 < 97)
                    {
                        sInputB[i] = Convert.ToChar(k1 + 26);
                    }
                    else
                    {
                        sInputB[i] = Convert.ToChar(k1);
                    }
                }


            }
            temp = "";
            for (int i = 0; i < sInputB.Length; i++)
            {

                temp += sInputB[i];
            }

            temp2 = temp + temp1;
            return temp2;
        }

        /// <summary>
        /// Shifts all characters by three, then builds last three + indexes 3..10 + first three.
        /// After every fourth character it inserts a copy shifted three more, and it ends with one
        /// more character built from s.
        /// </summary>
        public static string XCEncrypt(string strInput)
        {

            int j = strInput.Length;
            string temp = strInput;
            char[] p1 = temp.ToCharArray();
            int k;
            for ( k = 0; k < temp.Length; k++)
            {
                if (IsChar(p1[k]) == false)
                {
                    p1[k] = (char)(p1[k]);
                }
                else
                {
                    int k1 = (int)(p1[k]) + 3;
                    if (k1 > 57 && k1 < 65)
                    {
                        p1[k] = Convert.ToChar(k1 - 10);
                    }
                    else if (k1 > 90 && k1 < 97)
                    {
                        p1[k] = Convert.ToChar(k1 - 26);
                    }
                    else if (k1 > 122)
                    {
                        p1[k] = Convert.ToChar(k1 - 26);
                    }
                    else
                    {
                        p1[k] = Convert.ToChar(k1);
                    }
                }
            }
            temp = "";
            string temp12 = "";

            for ( k = 0; k < p1.Length; k++)
            {

                temp += p1[k];
                // Collects up to eight shifted characters from indexes 3 through 10.
                if (k >= 3 && k <= 10)
                {
                    temp12 += p1[k];
                }
            }




            string temp1,temp2;
            // temp2 is the first three characters and temp1 the last three; input shorter than
            // three characters makes Remove throw, and nothing catches it.
            temp2 = temp.Remove(3, j - 3);
            temp1 =temp.Remove(0, j - 3) ;
            // With at least 11 input characters, temp3 always has 3 + 8 + 3 = 14 characters.
            string temp3 = temp1 + temp12 + temp2;
            char[] p2 = temp3.ToCharArray();
            int ii = 1;
            int s = 0;
           
            temp = "";
            
            for (k = 0; k < p2.Length; k++)
            {
                temp += p2[k];
                // Extras follow p2 indexes 3, 7 and 11, so for a 14-character temp3 they land at
                // output indexes 4, 9 and 14.
                if (ii % 4 == 0)
                {
                    if (IsChar(p2[k]) == false)
                    {
                        temp += Convert.ToChar(p2[k]);
                    }
                    else
                    {
                        s = (int)(p2[k]) + 3;
                        if (s > 57 && s < 65)
                        {
                            temp += Convert.ToChar(s - 10);
                        }
                        else if (s > 90 && s < 97)
                        {
                            temp += Convert.ToChar(s - 26);
                        }
                        else if (s > 122)
                        {
                            temp += Convert.ToChar(s - 26);
                        }
                        else
                        {
                            temp += Convert.ToChar(s);
                        }
                    }
                }
                ii++;
            }
            // s keeps the last value set at a fourth position, or 0 if none was an alphanumeric
            // character. This trailing character is output index 17 for a 14-character temp3,
            // making 18 in all.
            temp += Convert.ToChar(s);
            return temp;
  

        }

        /// <summary>
        /// Inverse of XCEncrypt for 14-character input. It drops the four inserted characters,
        /// swaps the first and last three back, and shifts everything back by three.
        /// </summary>
        public static string XCDecrypt(string strInput)
        {


            char[] p2 = strInput.ToCharArray();
            string temp = "";
            for (int i = 0; i < p2.Length; i++)
            {
                // Indexes 4, 9, 14 and 17 are exactly the positions XCEncrypt adds for an
                // 18-character result, leaving 14 characters.
                switch (i)
                {
                    case 4:
                        continue;
                    case 9:
                        continue;
                    case 14:
                        continue;
                    case 17:
                        continue;
                }
                temp += p2[i];
            }

            string temp1, temp2, temp3, temp4;
            int j = temp.Length;
            // At this point temp holds the shifted original last three, then indexes 3..10, then
            // the shifted original first three.
            temp2 = temp.Remove(3, j - 3);
            temp1 = temp.Remove(0, j - 3);

            char[] p21 = temp.ToCharArray();
           
            temp3 = "";
            for (int i = 0; i < p21.Length; i++)
            {

                if (i >= 3 && i <= 10)
                {
                    temp3 += p21[i];
                }

            }
            // Reassembles first three + middle eight + last three, restoring the original order
            // before the shift is undone.
            temp4 = temp1 + temp3 + temp2;


            char[] sInputB = temp4.ToCharArray();


            for (int i = 0; i < temp4.Length; i++)
            {

                // Only digits and letters are shifted back; all other characters stay as they are.
                if (IsChar(sInputB[i]) == true)

                {
                    int k1 = (int)(sInputB[i]) - 3;
                    if (k1 > 44 && k1 < 48)
                    {
                        sInputB[i] = Convert.ToChar(k1 + 10);
                    }
                    else if (k1 > 61 && k1 < 65)
                    {
                        sInputB[i] = Convert.ToChar(k1 + 26);
                    }
                    else if (k1 > 93 && k1 < 97)
                    {
                        sInputB[i] = Convert.ToChar(k1 + 26);
                    }
                    else
                    {
                        sInputB[i] = Convert.ToChar(k1);
                    }
                }
            }
            temp = "";
            for (int i = 0; i < temp4.Length; i++)
            {

                temp += sInputB[i];
            }

            return temp;
        }
        #endregion

       
    }
}

/*
 * Converts objects of type T to and from XML with XmlSerializer, using files or strings.
 * Separately, CreateXML and LoadXML store text on disk encrypted with Rijndael and Base64. A file
 * written by CreateXML can only be read by LoadXML, because both use the same key, mode and
 * padding. ReadData reads a file from persistentDataPath. If the file is missing, ReadData first
 * seeds it from a Resources asset under AD and then parses it.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Assets.Scripts.Helpers;
using UnityEngine;

public class XmlHelper<T>
{
    /// <summary>
    /// 把对象序列化到xml文件
    /// </summary>
    /// <param name="pObject"></param>
    /// <param name="pXmlizedFile"></param>
    public void SerializeObjectToFile(T pObject, string pXmlizedFile)
    {
        XmlSerializer xs = new XmlSerializer(typeof(T));
        // FileMode.Create replaces any existing file, so the old contents are lost even if
        // serialization then fails.
        FileStream stream = new FileStream(pXmlizedFile, FileMode.Create);
        xs.Serialize(stream, pObject);
        stream.Close();
    }

    /// <summary>
    /// 把对象序列化到字符串
    /// </summary>
    /// <param name="pObject"></param>
    /// <returns></returns>
    public string SerializeObjectToString(T pObject)
    {
        MemoryStream ms = new MemoryStream();
        XmlSerializer xs = new XmlSerializer(typeof(T));
        XmlTextWriter xtw = new XmlTextWriter(ms, Encoding.UTF8);
        xs.Serialize(xtw, pObject);
        // The writer wrote to ms; the output starts with a UTF-8 byte order mark.
        return UTF8ByteArrayToString(ms.ToArray());
    }

    /// <summary>
    /// 从xml文件还原为对象
    /// </summary>
    /// <param name="pXmlizedFile"></param>
    /// <returns></returns>
    public T DeserializeObjectToFile(string pXmlizedFile)
    {
        XmlSerializer xs = new XmlSerializer(typeof(T));
        // FileMode.Open throws if the file is missing, which is why ReadData checks for the file
        // first.
        FileStream fs = new FileStream(pXmlizedFile, FileMode.Open);
        T retObj;
        try
        {
            // The finally block closes the file even when Deserialize throws. The exception still
            // reaches the caller.
            retObj = (T)xs.Deserialize(fs);
        }
        finally
        {
            fs.Close();
        }
        return retObj;
    }

    /// <summary>
    /// 把字符串转化为对象
    /// </summary>
    /// <param name="pXmlizedString"></param>
    /// <returns></returns>
    public T DeserializeObjectToString(string pXmlizedString)
    {
        XmlSerializer xs = new XmlSerializer(typeof(T));
        // The string is turned back into UTF-8 bytes so XmlSerializer can read it from a stream.
        MemoryStream ms = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        // This writer is not used for reading; Deserialize reads the MemoryStream directly.
        // It is not closed: its Close would write to the stream, which holds only the given bytes.
        XmlTextWriter xtw = new XmlTextWriter(ms, Encoding.UTF8);
        T obj = (T)xs.Deserialize(ms);
        ms.Close();
        return obj;
    }




    /// <summary>
    /// 读取AD文件中的数据
    /// </summary>
    /// <param name="_fileNameEx"></param>
    /// <returns></returns>
    public T ReadData(string _fileNameEx)
    {
        string fileName = Application.persistentDataPath + "//" + _fileNameEx;
        FileInfo configFile = new FileInfo(fileName);
        T returnValue = default(T);
        if (configFile.Exists)
        {
            returnValue = DeserializeObjectToFile(fileName);
        }
        else
        {
            // The extension is cut off for the Resources path, so "config.xml" loads "AD/config".
            // A name with no dot makes LastIndexOf return -1, and Substring then throws.
            string thisName = _fileNameEx.Substring(0, _fileNameEx.LastIndexOf("."));
            UnityEngine.Object TxtObj = Resources.Load<UnityEngine.Object>("AD/" + thisName);
            using (FileStream stream = System.IO.File.OpenWrite(fileName))
            {
                UTF8Encoding utf8Encoding = new UTF8Encoding(true);
                byte[] buffer = utf8Encoding.GetBytes(TxtObj.ToString());
                // The asset text is written as UTF-8 and then parsed like an existing file, so
                // every later call reads this copy.
                stream.Write(buffer, 0, buffer.Length);
            }
            returnValue = DeserializeObjectToFile(fileName);
        }
        return returnValue;
    }

    /// <summary>
    /// 创建XmlI文件
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="thisData"></param>
    public void CreateXML(string fileName, string thisData)
    {
        // The file holds only the Base64 text of the encrypted data, never the plain string.
        string encryptString = Encrypt(thisData);
        // CreateText overwrites an existing file.
        StreamWriter sw = System.IO.File.CreateText(fileName);
        sw.Write(encryptString);
        sw.Close();
    }


    /// <summary>
    /// 读取XML文件
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public string LoadXML(string fileName)
    {
        StreamReader sr = System.IO.File.OpenText(fileName);
        string read = sr.ReadToEnd();
        sr.Close();
        // Text that is not valid Base64, or that was made with another key, throws in Decrypt
        // rather than returning a value.
        return Decrypt(read);
    }

    /// <summary>
    /// 文件是否存在
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public bool FileExists(string fileName)
    {
        return System.IO.File.Exists(fileName);
    }


    //---------------加密---------------
    public string Encrypt(string toE)
    {
        byte[] keyArray = System.Text.Encoding.UTF8.GetBytes("12345678901234567890123456789012");
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        // ECB uses no IV, so Decrypt needs only the key, and the same text always encrypts to the
        // same output.
        rDel.Mode = CipherMode.ECB;
        // PKCS7 pads to the 16-byte block size: 20 bytes of text become 32 encrypted bytes and
        // then 44 Base64 characters.
        rDel.Padding = PaddingMode.PKCS7;
        ICryptoTransform cTransform = rDel.CreateEncryptor();
        byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toE);
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
        return Convert.ToBase64String(resultArray, 0, resultArray.Length);
    }
    public string Decrypt(string toD)
    {
        byte[] keyArray = System.Text.Encoding.UTF8.GetBytes("12345678901234567890123456789012");
        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;
        ICryptoTransform cTransform = rDel.CreateDecryptor();
        // This reverses the last step of Encrypt, turning the Base64 text back into the encrypted
        // bytes.
        byte[] toEncryptArray = Convert.FromBase64String(toD);
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
        return System.Text.Encoding.UTF8.GetString(resultArray);
    }


    /// <summary>
    /// UTF8字符串转换
    /// </summary>
    /// <param name="characters"></param>
    /// <returns></returns>
    public string UTF8ByteArrayToString(byte[] characters)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        // GetString does not strip a byte order mark, so a string from SerializeObjectToString
        // begins with the U+FEFF character.
        return encoding.GetString(characters);
    }
    /// <summary>
    /// 字符串转换
    /// </summary>
    /// <param name="pXmlString"></param>
    /// <returns></returns>
    public byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        // GetBytes emits no byte order mark, only the characters of the string.
        return encoding.GetBytes(pXmlString);
    }
}

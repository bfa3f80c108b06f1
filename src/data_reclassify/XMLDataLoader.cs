/*
 * Reads and writes config tables as XML lists of structs, relative to the shared static Path.
 * DataLoader fetches the file through WWW and deserializes it with XmlSerializer. CreateXMLFile
 * serializes a list back to a local file. Callers must set Path before each call.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System;

public class XMLDataLoader {
    public static string Path;

	//用来加载配表
	public static List<T> DataLoader<T>(string p_FileName)where T:struct{
        // For example, Path "<base>/LostCity/" with "LevelSettingConfig" becomes
        // "<base>/LostCity/LevelSettingConfig.xml".
        p_FileName = Path + p_FileName + ".xml";
		XmlSerializer serializer = new XmlSerializer(typeof(List<T>));

        WWW www = new WWW(p_FileName);
        // This loop spins until the request finishes, blocking the calling thread; it is what lets
        // the method return the data synchronously.
        while (!www.isDone)
        {
        }
        
        Debug.Log(www.text);
        byte[] XMLbytes = System.Text.Encoding.UTF8.GetBytes(www.text);
        using (StreamReader reader = new StreamReader(new MemoryStream(XMLbytes)))
        {
            XmlTextReader xmlReader = new XmlTextReader(reader);
            // With a null resolver, the reader does not fetch external DTDs or entities the file
            // refers to.
            xmlReader.XmlResolver = null;
            List<T> objlist = (List<T>)serializer.Deserialize(xmlReader);

            ///如果数据为空。那么就会跳出。阻止出现错误加载
            if (objlist == null || objlist.Count <= 0)
            {
                Debug.LogError("数据初始化为空");
            }
            return objlist;
        }

	}

    /// <summary>
    /// 创建XML文件
    /// </summary>
    /// <typeparam name="T">文件类型</typeparam>
    /// <param name="p_FileName">文件名称</param>
    /// <param name="list">要序列化的数据列表</param>
    public static void CreateXMLFile<T>(string p_FileName, List<T> list) where T: struct
    {
        p_FileName = Path + p_FileName + ".xml";
        XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
        System.IO.Stream stream = null;
        try
        {
            // FileMode.Create overwrites an existing file of the same name.
            stream = new FileStream(p_FileName, FileMode.Create, FileAccess.Write);
            serializer.Serialize(stream, list);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }
        finally
        {
            // This log runs in finally, so it appears even when writing failed and the error was
            // logged above.
            Debug.Log("初始化数据完成！");
            if (stream != null) stream.Dispose();
        }
    }
}

using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 本地文件读写 (dir 与 name 直接拼接, 与调用处的 path + name 一致)
/// </summary>
public static class FileMgr
{
    public static bool CheckFileIsExit(string full_path)
    {
        return File.Exists(full_path);
    }

    public static string ReadFile(string dir, string name)
    {
        return File.ReadAllText(dir + name, Encoding.UTF8);
    }

    public static void WriteFile(string dir, string name, string text)
    {
        if (!string.IsNullOrEmpty(dir))
        {
            Directory.CreateDirectory(dir);
        }
        File.WriteAllText(dir + name, text, new UTF8Encoding(false));
    }

    public static string GetMD5HashFromFile(string path)
    {
        using (FileStream fs = File.OpenRead(path))
        {
            byte[] hash = MD5.Create().ComputeHash(fs);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}

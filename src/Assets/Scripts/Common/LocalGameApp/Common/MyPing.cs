/*
 * Sends one ICMP echo to a fixed host and returns true only on a success reply; any other status,
 * or any exception thrown while sending, gives false.
 */
using System.Text;
using System.Net.NetworkInformation;

public class MyPing
{

    /// <summary>
    /// MyPing 检测服务器是否能链接的方法
    /// </summary>
    /// <returns></returns>
    public static bool check()
	{

        Ping ping = new Ping();
        PingOptions options = new PingOptions();
        options.DontFragment = true;
        bool IsPing = true;

        string data = "123";
        byte[] buf = Encoding.ASCII.GetBytes(data);
        // Ping.Send takes its timeout in milliseconds, so a reply slower than 120 ms counts as
        // unreachable.
        int time_out = 120;
        try
        {
            PingReply reply = ping.Send("203.0.113.10", time_out, buf, options);
            if (reply.Status == IPStatus.Success)
            {
                IsPing = true;
            }
            else
            {
                IsPing = false;
            }
             
            

        }
        catch
        {
            IsPing = false;
        }

        return IsPing;
       
	}
}

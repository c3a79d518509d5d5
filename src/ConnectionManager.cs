/*
 * Static helpers around a time server whose address comes from the TIME_SERVER_URL environment
 * variable, with a built-in default. A successful download counts as being online, and the
 * response body is parsed as a Unix timestamp in seconds. TryEnableInternet calls a static method
 * of an Android Java class.
 */
using System;
using System.Net;
using System.Text;
using UnityEngine;

public class ConnectionManager{
    private static ConnectionManager _instance;
    public static string timeServerUrl = Environment.GetEnvironmentVariable("TIME_SERVER_URL") ?? "http://api.timeserver.example/timestamp.php";
    public ConnectionManager()
    {

    }
    public static ConnectionManager GetInstance()
    {
        return _instance;
    }

    public static bool CheckInternetConnection()
    {
        WebClient client = null;
        try
        {
            client = new WebClient();
            client.DownloadData(timeServerUrl);
            return true;
        }
        catch (Exception e)
        {
            return false;
        }
        finally
        {
            if(client != null)
                client.Dispose();
        }
    }

    /// <summary>
    /// Any failure, whether in the network or in parsing, falls back silently to the device clock,
    /// so callers cannot tell which source was used.
    /// </summary>
    public static long GetTime()
    {
        WebClient client = null;
        try
        {
            client = new WebClient();
            byte[] data = client.DownloadData(timeServerUrl);
            string timestamp = Encoding.UTF8.GetString(data);
            return Convert.ToInt64(timestamp);
        }
        catch (Exception e)
        {
            return GetLocalTime();
        }
        finally
        {
            if (client != null)
                client.Dispose();
        }
    }

    /// <summary>
    /// Whole seconds since the Unix epoch, in the same unit expected from the server.
    /// </summary>
    public static long GetLocalTime()
    {
        return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
    }

    public static void TryEnableInternet()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.dordevel.unitylocationlibrary.GPSManager");
        jc.CallStatic("goWiFiSettings");
    }
}

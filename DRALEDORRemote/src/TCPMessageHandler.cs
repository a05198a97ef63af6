using System;
using System.Net.Sockets;
public class TCPMessageHandler {
  public TCPMessageHandler() {
  }
  /// <summary>
  /// Any level other than "on" or "off", including null, power-cycles the device, so callers must
  /// pass exactly one of those two strings to avoid a reboot.
  /// </summary>
  public static void Connect(string level) {
    try {
      TcpClient test = new TcpClient(XportUpdater.AddressValues.currentIP, 23);
      Console.WriteLine("Socket Connection Created");
      NetworkStream stream = test.GetStream();
      Console.WriteLine("Network Stream Created");
      System.Byte[] enable = System.Text.Encoding.ASCII.GetBytes("enable\r\n");// raw data created
      stream.Write(enable, 0, enable.Length);//send raw data
      System.Threading.Thread.Sleep(250);
      System.Byte[] password = System.Text.Encoding.ASCII.GetBytes("PASSWORD_PLACEHOLDER\r\n");// raw data created
      stream.Write(password, 0, password.Length);//send raw data
      System.Byte[] cmp = System.Text.Encoding.ASCII.GetBytes("cpm\r\n");// raw data created
      stream.Write(cmp, 0, cmp.Length);//send raw data
      System.Byte[] set1 = System.Text.Encoding.ASCII.GetBytes("set CP1 1\r\n");// raw data created
      System.Byte[] set0 = System.Text.Encoding.ASCII.GetBytes("set CP1 0\r\n");// raw data created
      // The value written is inverted: "on" sends CP1 0 and "off" sends CP1 1.
      if (level == "on") {
        stream.Write(set0, 0, set0.Length);//send raw data
        Console.WriteLine("Turning On");
      } else if (level == "off") {
        stream.Write(set1, 0, set1.Length);//send raw data
        Console.WriteLine("Turning Off");
      } else {
        Console.WriteLine("Rebooting DRALEDOR");
        stream.Write(set1, 0, set1.Length);//send raw data
        // The one-second gap keeps the device powered off long enough to reboot before CP1 is set
        // back to 0.
        System.Threading.Thread.Sleep(1000);
        stream.Write(set0, 0, set0.Length);//send raw data
        Console.WriteLine("Reboot Complete");
      }
      System.Byte[] exit = System.Text.Encoding.ASCII.GetBytes("exit\r\n");// raw data created
      stream.Write(exit, 0, exit.Length);//send raw data
      stream.Write(exit, 0, exit.Length);//send raw data
      // The pause gives the queued commands time to be sent before the socket closes.
      System.Threading.Thread.Sleep(1000);
      stream.Close();
      test.Close();
      Console.WriteLine("Network Stream and Socket Closed");
    } catch (System.ArgumentNullException e) {
      Console.WriteLine("ArgumentNullException: {0}", e);
    } catch (SocketException e) {
      Console.WriteLine("SocketException: {0}", e);
    }
  }
}
